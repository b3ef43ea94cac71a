// VoterFileImport: the state of a run and the layout routines its pieces call and no file held,
// worked out from their callers: the import type and its expected layout (GetImportStru, checked
// by CheckImportCSV/CheckImportDBF), the column positions of the Voter Vault and RPV files
// (VVaultInit, RPVInit, read from the layouts VVaultStru and RPVStructure), the vote marks
// (Num2X, ParseElString, RPVRepDem), the Virginia change codes (VAUpdates, over the codes VAImport
// sets up with CodeSetup), and ElectionRecord, the date an election slot is looked up by.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static WindowCommands.Functions;

public partial class VoterFileImport
{
	// The precinct table (PCT) the importers look precincts up in and add them to.
	protected XUseFile PctFile;
	// The four-character type of the run as the combo holds it ("ARIS", "RNC ", "VV  " ...) and
	// the tag written to the master's log field.
	protected string cImportType = "";
	protected string cLog = "";
	// The elections of a history file (OKInit) and the county table as {code, name} rows (VVImport).
	protected __Array aElections;
	protected __Array aCounty;
	// The field delimiter of a delimited file: 9 (tab), 11 or 0 for commas (CheckImportCSV).
	protected uint nDelimiter;
	// The working values of the history readers: the slot of an election (NCVotes, FLVotes), its
	// date and mark, the voter read, and the counters OKVoteHistory borrows.
	protected int DelimiterCode;
	protected int ColumnSeparator;
	protected string ElectionDate = "";
	protected string ElectionDate2 = "";
	protected string ElectionType = "";
	protected string CurrentVoterId = "";
	protected string VoteCode = "";
	protected uint FileCountTotal;
	protected int ErrorCount;
	protected int nThreshold;

	/// <summary>
	/// The layout a file of the current import type must have: {name, type, length, decimals}
	/// rows in column order. Types whose layout the program holds take it from their own routine;
	/// the Virginia and Ohio SoS layouts are laid out from the column positions their Init
	/// routines read; Georgia-Voter (GEOV), Florida (FLBE), New Jersey (NJBE) and the Ohio county
	/// boards (OHB1-3) have no layout in the program and get the plain delimited layout of
	/// PlainVoterStru.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual GetImportStru(params __Usual[] args)
	{
		string cType = PadR(cImportType, 4, " ");

		switch (cType)
		{
			case "ARIS": return AristotleStru();
			case "GASS": return GAStruct("VOTER");
			case "NCBE": return NCBoEStructure(1);
			case "NYBE": return NYBoEStructure();
			case "OKVH": return OKVoteStru();
			case "OKVR": return OKStructure();
			case "RNC ": return RNCStructure(1);
			case "RNCH": return RNCStructure(2);
			case "RPV ": return RPVStructure();
			case "VV  ": return VVaultStru();
			case "VABE": return VAStru(0);
			case "VABU": return VAStru(1);
			case "VABV": return VAStru(2);
			case "OHSS": return OHSoSStru();
			case "FLBE": return PlainVoterStru(0);
			case "GEOV":
			case "NJBE":
			case "OHB1":
			case "OHB2":
			case "OHB3": return PlainVoterStru(12);
		}
		return new __Array(new __Usual[0]);
	}

	/// <summary>
	/// The plain delimited layout of a voter file whose layout the program does not hold: the
	/// person, residence, mailing address, registration and district columns the sibling
	/// importers fill, then nVotes one-character vote history columns V1.. (newest first).
	/// </summary>
	protected static __Array PlainVoterStru(int nVotes)
	{
		__Array aStru = new __Array(new __Usual[0]);
		string[] aNames = { "VOTERID", "LASTNAME", "FIRSTNAME", "MIDDLENAME", "SUFFIX", "HOUSENUM", "STREET", "APT", "CITY", "STATE", "ZIP",
			"MAILADDR1", "MAILADDR2", "MAILCITY", "MAILSTATE", "MAILZIP", "SEX", "BIRTHDATE", "REGDATE", "PARTY", "COUNTY", "PRECINCT",
			"PCTNAME", "CONG", "SENATE", "HOUSE", "PHONE" };
		int[] aLens = { 12, 25, 20, 20, 4, 8, 30, 10, 20, 2, 10, 34, 34, 20, 2, 10, 1, 10, 10, 3, 20, 10, 30, 3, 3, 3, 14 };

		for (int i = 0; i < aNames.Length; i++)
		{
			AAdd(aStru, new __Array(new __Usual[] { aNames[i], "C", aLens[i], 0 }));
		}
		for (int i = 1; i <= nVotes; i++)
		{
			AAdd(aStru, new __Array(new __Usual[] { "V" + LTrim(Str2((uint)i, 2)), "C", 1, 0 }));
		}
		return aStru;
	}

	/// <summary>
	/// The Virginia layout for VAImport(nUpdate): the columns VAInit places, named as VAImport
	/// reads them from a table; a column no field is read from is named COLn.
	/// </summary>
	protected __Array VAStru(int nUpdate)
	{
		VAInit(nUpdate);
		return NamedColumns(new object[] {
			A_REG_NUM, "REG_NUM", A_LNAME, "LNAME", A_FNAME, "FNAME", A_MNAME, "MNAME", A_NAMESUF, "NAMESUF",
			A_HOUSENUMBER, "HOUSENUM", A_HSE_NM_SUF, "HSE_NM_SUF", A_ST_NAME, "ST_NAME", A_ST_TYPE, "ST_TYPE",
			A_ST_PREDIR, "ST_PREDIR", A_ST_DIR, "ST_DIR", A_APT_PO, "APT_NUM", A_RCITY, "CITY", A_RSTATE, "STATE",
			A_ZIP5, "ZIP", A_REG_1, "REG_1", A_REG_2, "REG_2", A_REG_3, "REG_3", A_LOC, "LOC", A_LOCNAME, "LOCNAME",
			A_PREC, "PREC", A_PRECNAME, "PRECNAME", A_TOWN, "TOWN", A_TOWNNAME, "TOWNNAME", A_TOWNPREC, "TOWNPREC",
			A_TOWNPRECNM, "TOWNPRECNM", A_CD, "CD", A_SEN_DIST, "SEN_DIST", A_HSE_DIST, "HSE_DIST", A_GENDER, "GENDER",
			A_DOB, "DOB", A_REGDATE, "REGDATE", A_MAIL_1, "MAIL_1", A_MAIL_2, "MAIL_2", A_MAIL_3, "MAIL_3",
			A_MAIL_CITY, "MAIL_CITY", A_MAIL_ST, "MAIL_ST", A_MAIL_ZIP, "MAIL_ZIP", A_SUPER_CODE, "SUPER_CODE",
			A_SUPER_NAME, "SUPER_NAME", A_MAIL_FLAG, "MAIL_FLAG", A_PENTRYDATE, "PENTRYDATE", A_PROTECTED, "PROTECTED",
			A_ABSENTEE, "ABSENTEE", nUpdate == 1 ? A_TRANSDATE : 0, "TRANS_DATE", nUpdate == 1 ? A_TRANSTIME : 0, "TRANS_TIME",
			nUpdate == 1 ? A_TYPE : 0, "TRANS_TYPE", nUpdate == 1 ? A_REASON : 0, "REASON",
			nUpdate == 2 ? A_ELECTDATE : 0, "ELECT_DATE", nUpdate == 2 ? A_ELECTNAME : 0, "ELECT_NAME",
			nUpdate == 2 ? A_ELECTYEAR : 0, "ELECT_YEAR", nUpdate == 2 ? A_ELECTTYPE : 0, "ELECT_TYPE",
			nUpdate == 2 ? A_PRIMARY : 0, "PRIMARY", nUpdate == 2 ? A_TRANSDATE : 0, "TRANS_DATE",
			nUpdate == 2 ? A_TRANSTIME : 0, "TRANS_TIME", nUpdate == 2 ? A_TYPE : 0, "TRANS_TYPE" });
	}

	/// <summary>
	/// The Ohio Secretary of State layout: the columns OHSoSInit places, named as OHSoSImport
	/// reads them from a table; a column no field is read from is named COLn.
	/// </summary>
	protected __Array OHSoSStru()
	{
		OHSoSInit();
		return NamedColumns(new object[] {
			A_RCOUNTY, "COUNTY", A_CNTYIDNUM, "CNTYIDNUM", A_LASTN, "LASTN", A_FIRSTN, "FIRSTN", A_MIDDLEN, "MIDDLEN",
			A_SUFFIXN, "SUFFIXN", A_BIRTHDATE, "BIRTHDATE", A_REGDATE, "REGDATE", A_PARTYAFFIL, "PARTYAFFIL",
			A_ADDRESS1, "RADDR1", A_ADDRESS2, "RADDR2", A_RCITY, "RCITY", A_RSTATE, "RSTATE", A_ZIP5, "RZIP", A_ZIP4, "RZIP4",
			A_MAILADDR1, "MADDR1", A_MAILADDR2, "MADDR2", A_MAILCITY, "MCITY", A_MAILSTATE, "MSTATE", A_MAILZIP, "MZIP",
			A_MAILZIP4, "MZIP4", A_PRECNAME, "PRECNAME", A_ST_PRCODE, "ST_PRCODE", A_DISTUSCONG, "DISTUSCONG",
			A_DISTSENATE, "DISTSENATE", A_DISTHOUSE, "DISTHOUSE", A_DISTWARD, "DISTWARD",
			A_G121106, "G121106", A_P130507, "P130507", A_G131105, "G131105", A_P140506, "P140506", A_G141104, "G141104",
			A_P150505, "P150505", A_G151103, "G151103", A_P160315, "P160315", A_G161108, "G161108", A_P170502, "P170502",
			A_G171107, "G171107", A_P180508, "P180508", A_G181106, "G181106", A_P190507, "P190507", A_G191105, "G191105",
			A_P200317, "P200317", A_G201103, "G201103", A_G211102, "G211102", A_P220503, "P220503", A_P220802, "P220802",
			A_G221108, "G221108", A_S230808, "S230808", A_G231107, "G231107", A_P240319, "P240319" });
	}

	/// <summary>
	/// A layout of character columns from {position, name} pairs: as many columns as the highest
	/// position, each named after its pair, the others COLn.
	/// </summary>
	protected static __Array NamedColumns(object[] aPairs)
	{
		int nCols = 0;
		string[] aNames;
		__Array aStru = new __Array(new __Usual[0]);

		for (int i = 0; i + 1 < aPairs.Length; i += 2)
		{
			nCols = Math.Max(nCols, Convert.ToInt32(aPairs[i]));
		}
		aNames = new string[nCols];
		for (int i = 0; i + 1 < aPairs.Length; i += 2)
		{
			int nPos = Convert.ToInt32(aPairs[i]);
			if (nPos > 0)
			{
				aNames[nPos - 1] = (string)aPairs[i + 1];
			}
		}
		for (int i = 0; i < nCols; i++)
		{
			AAdd(aStru, new __Array(new __Usual[] { aNames[i] ?? "COL" + LTrim(Str2((uint)(i + 1), 3)), "C", 40, 0 }));
		}
		return aStru;
	}

	/// <summary>The 1-based column of field cName in layout aStru (names compared trimmed), 0 when it has none.</summary>
	protected static byte ColumnOf(__Array aStru, string cName)
	{
		for (int i = 1; i <= (int)ALen(aStru); i++)
		{
			if (Upper(AllTrim((string)((__Array)aStru[i - 1])[0])) == cName)
			{
				return (byte)i;
			}
		}
		return 0;
	}

	/// <summary>
	/// Places the columns VVImport reads from a Voter Vault file at their positions in VVaultStru
	/// (which depends on the branch's state); a field the layout lacks gets 0, which XIfElement
	/// reads as empty. Also loads the county table into aCounty as {code, name} rows, by which a
	/// file without FIPS codes finds the county of its county name. nLineLen (the longest line
	/// read) is not needed here.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nLineLen" })]
	public virtual __Usual VVaultInit(params __Usual[] args)
	{
		__Array aStru = (__Array)VVaultStru();

		A_LASTNAME = ColumnOf(aStru, "LASTNAME");
		A_FIRSTNAME = ColumnOf(aStru, "FIRSTNAME");
		A_MIDDLENAME = ColumnOf(aStru, "MIDDLENAME");
		A_SUFNAME = ColumnOf(aStru, "SUFNAME");
		A_REGADDR = ColumnOf(aStru, "REGADDR");
		A_REGCITY = ColumnOf(aStru, "REGCITY");
		A_REGSTATE = ColumnOf(aStru, "REGSTATE");
		A_REGZIP = ColumnOf(aStru, "REGZIP");
		A_REGZIP4 = ColumnOf(aStru, "REGZIP4");
		A_REGHOUSE = ColumnOf(aStru, "REGHOUSE");
		A_REGFRAC = ColumnOf(aStru, "REGFRAC");
		A_REGPRE = ColumnOf(aStru, "REGPRE");
		A_REGSTREET = ColumnOf(aStru, "REGSTREET");
		A_REGSTYPE = ColumnOf(aStru, "REGSTYPE");
		A_REGPOST = ColumnOf(aStru, "REGPOST");
		A_REGU = ColumnOf(aStru, "REGU");
		A_REGUN = ColumnOf(aStru, "REGUN");
		A_MAILADDR1 = ColumnOf(aStru, "MAILADDR1");
		A_MAILADDR2 = ColumnOf(aStru, "MAILADDR2");
		A_MAILCITY = ColumnOf(aStru, "MAILCITY");
		A_MAILSTATE = ColumnOf(aStru, "MAILSTATE");
		A_MAILZIP = ColumnOf(aStru, "MAILZIP");
		A_MAILZIP4 = ColumnOf(aStru, "MAILZIP4");
		A_MAILCART = ColumnOf(aStru, "MAILCART");
		A_MAILDPT = ColumnOf(aStru, "MAILDPT");
		// The change-of-address flag is the "moved" mark.
		A_MOVED = ColumnOf(aStru, "MAILCOA");
		A_PHONE1 = ColumnOf(aStru, "PHONE");
		A_PHONE3 = ColumnOf(aStru, "PHONE3");
		A_TELREL = ColumnOf(aStru, "TELREL");
		A_GENFREQ = ColumnOf(aStru, "GENFREQ");
		A_PRIFREQ = ColumnOf(aStru, "PRIFREQ");
		A_OVERALL = ColumnOf(aStru, "OVERALL");
		A_EMAILADDR = ColumnOf(aStru, "EMAIL");
		A_REGDATE = ColumnOf(aStru, "REGDATE");
		A_BIRTHDATE = ColumnOf(aStru, "BIRTHDATE");
		A_SEX = ColumnOf(aStru, "SEX");
		A_PARTYNUM = ColumnOf(aStru, "PARTYNUM");
		A_LVDATES = ColumnOf(aStru, "LVDATES");
		A_CD = ColumnOf(aStru, "CD");
		A_SD = ColumnOf(aStru, "SD");
		A_LD = ColumnOf(aStru, "LD");
		A_MUNI = ColumnOf(aStru, "MUNI");
		A_TOWNSHIP = ColumnOf(aStru, "TOWNSHIP");
		A_WARD = ColumnOf(aStru, "WARD");
		A_PRECNUM = ColumnOf(aStru, "PRECNUM");
		A_PRECNAME = ColumnOf(aStru, "PRECNAME");
		A_HHREC = ColumnOf(aStru, "HHREC");
		A_CNTYNAME = ColumnOf(aStru, "COUNTYNAME");
		A_FIPS = ColumnOf(aStru, "FIPS");
		A_REGNUM = ColumnOf(aStru, "REGNUM");
		// The id of the record at the data vendor goes into the id info.
		A_IDINFO = ColumnOf(aStru, "RNCID");

		aCounty = new __Array(new __Usual[0]);
		if (oIvCounty != null)
		{
			oIvCounty.GoTop();
			while (!(bool)oIvCounty.EoF)
			{
				AAdd(aCounty, new __Array(new __Usual[] { AllTrim((string)oIvCounty.FIELDGET(FieldSymbols._fcode)), AllTrim((string)oIvCounty.FIELDGET(FieldSymbols._fdesc)) }));
				oIvCounty.Skip(1);
			}
		}
		return __Usual._NIL;
	}

	/// <summary>Places the columns RPVImport reads from a delimited RPV file at their positions in RPVStructure.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual RPVInit(params __Usual[] args)
	{
		__Array aStru = (__Array)RPVStructure();

		A_REG_NUM = ColumnOf(aStru, "REG_NUM");
		A_LNAME = ColumnOf(aStru, "LNAME");
		A_FNAME = ColumnOf(aStru, "FNAME");
		A_MNAME = ColumnOf(aStru, "MNAME");
		A_NAMESUF = ColumnOf(aStru, "NAMESUF");
		A_GENDER = ColumnOf(aStru, "GENDER");
		A_DOB = ColumnOf(aStru, "DOB");
		A_HOUSENUMBER = ColumnOf(aStru, "HOUSENUM");
		A_HSE_NM_SUF = ColumnOf(aStru, "HSE_NM_SUF");
		A_ST_PREDIR = ColumnOf(aStru, "ST_PREDIR");
		A_ST_NAME = ColumnOf(aStru, "ST_NAME");
		A_ST_TYPE = ColumnOf(aStru, "ST_TYPE");
		A_ST_DIR = ColumnOf(aStru, "ST_DIR");
		A_APT_PO = ColumnOf(aStru, "APT_PO");
		A_RCITY = ColumnOf(aStru, "CITY");
		A_RSTATE = ColumnOf(aStru, "ST");
		A_ZIP5 = ColumnOf(aStru, "ZIP");
		A_MAIL_1 = ColumnOf(aStru, "MAIL_1");
		A_MAIL_2 = ColumnOf(aStru, "MAIL_2");
		A_MAIL_CITY = ColumnOf(aStru, "MAIL_CITY");
		A_MAIL_ST = ColumnOf(aStru, "MAIL_ST");
		A_MAIL_ZIP = ColumnOf(aStru, "MAIL_ZIP");
		A_MAIL_CR = ColumnOf(aStru, "MAIL_CR");
		A_LOC = ColumnOf(aStru, "LOC");
		A_PREC = ColumnOf(aStru, "PREC");
		A_PRECNAME = ColumnOf(aStru, "PRECNAME");
		A_CD = ColumnOf(aStru, "CD");
		A_SEN_DIST = ColumnOf(aStru, "SEN_DIST");
		A_HSE_DIST = ColumnOf(aStru, "HSE_DIST");
		A_REGDATE = ColumnOf(aStru, "REGDATE");
		A_PHONE1 = ColumnOf(aStru, "PHONE1");
		A_PHONE2 = ColumnOf(aStru, "PHONE2");
		A_TS_MODIFY = ColumnOf(aStru, "TS_MODIFY");
		// The municipality name the table branch reads as MDIST_NAME.
		A_MAGISNAME = ColumnOf(aStru, "MDIST_NAME");
		A_PRI_DEM = ColumnOf(aStru, "PRI_DEM");
		A_PRI_REP = ColumnOf(aStru, "PRI_REP");
		A_G2014 = ColumnOf(aStru, "G2014");
		A_G2013 = ColumnOf(aStru, "G2013");
		A_G2012 = ColumnOf(aStru, "G2012");
		A_G2011 = ColumnOf(aStru, "G2011");
		A_G2010 = ColumnOf(aStru, "G2010");
		A_G2009 = ColumnOf(aStru, "G2009");
		A_G2008 = ColumnOf(aStru, "G2008");
		A_G2007 = ColumnOf(aStru, "G2007");
		A_G2006 = ColumnOf(aStru, "G2006");
		A_G2005 = ColumnOf(aStru, "G2005");
		A_G2004 = ColumnOf(aStru, "G2004");
		A_G2003 = ColumnOf(aStru, "G2003");
		A_G2002 = ColumnOf(aStru, "G2002");
		A_MUN2002 = ColumnOf(aStru, "MUN2002");
		A_PREP062014 = ColumnOf(aStru, "PREP062014");
		A_PREP062013 = ColumnOf(aStru, "PREP062013");
		A_PREP062012 = ColumnOf(aStru, "PREP062012");
		A_PREP032012 = ColumnOf(aStru, "PREP032012");
		A_PREP082011 = ColumnOf(aStru, "PREP082011");
		A_PREP062010 = ColumnOf(aStru, "PREP062010");
		A_PREP062009 = ColumnOf(aStru, "PREP062009");
		A_PREP022008 = ColumnOf(aStru, "PREP022008");
		A_PREP062007 = ColumnOf(aStru, "PREP062007");
		A_PREP062006 = ColumnOf(aStru, "PREP062006");
		A_PREP062005 = ColumnOf(aStru, "PREP062005");
		A_PREP062003 = ColumnOf(aStru, "PREP062003");
		A_PREP082001 = ColumnOf(aStru, "PREP082001");
		A_PREP062000 = ColumnOf(aStru, "PREP062000");
		A_PREP022000 = ColumnOf(aStru, "PREP022000");
		A_PREP061999 = ColumnOf(aStru, "PREP061999");
		A_PREP061997 = ColumnOf(aStru, "PREP061997");
		A_PREP031996 = ColumnOf(aStru, "PREP031996");
		A_PREP1994 = ColumnOf(aStru, "PREP1994");
		A_PREP1989 = ColumnOf(aStru, "PREP1989");
		A_PREP1988 = ColumnOf(aStru, "PREP1988");
		A_PDEM062014 = ColumnOf(aStru, "PDEM062014");
		A_PDEM062013 = ColumnOf(aStru, "PDEM062013");
		A_PDEM062012 = ColumnOf(aStru, "PDEM062012");
		A_PDEM082011 = ColumnOf(aStru, "PDEM082011");
		A_PDEM062009 = ColumnOf(aStru, "PDEM062009");
		A_PDEM022008 = ColumnOf(aStru, "PDEM022008");
		A_PDEM062007 = ColumnOf(aStru, "PDEM062007");
		A_PDEM062006 = ColumnOf(aStru, "PDEM062006");
		A_PDEM062005 = ColumnOf(aStru, "PDEM062005");
		A_PDEM022004 = ColumnOf(aStru, "PDEM022004");
		A_PDEM062001 = ColumnOf(aStru, "PDEM062001");
		A_PDEM061999 = ColumnOf(aStru, "PDEM061999");
		A_PDEM061997 = ColumnOf(aStru, "PDEM061997");
		A_PDEM1994 = ColumnOf(aStru, "PDEM1994");
		A_PDEM1988 = ColumnOf(aStru, "PDEM1988");
		return __Usual._NIL;
	}

	/// <summary>
	/// How many of the primaries in aList (field names for a table, column positions for a
	/// delimited row aFLDs) the voter took part in: in a table a value not starting with "0" or
	/// a blank, in a row a value of "1", as RPVImport reads the primary columns.
	/// </summary>
	[ClipperCallingConvention(new string[] { "aList", "aFLDs" })]
	public virtual __Usual RPVRepDem(params __Usual[] args)
	{
		__Array aList = (__Array)args[0];
		__Array aFLDs = args.Length >= 2 && IsArray(args[1]) ? (__Array)args[1] : null;
		uint nCount = 0;

		for (int i = 0; i < (int)ALen(aList); i++)
		{
			if (!lIsCSV)
			{
				if (!Instr(SubStr3(AsString(oIMPORT.FIELDGET(new __Symbol(AllTrim((string)aList[i])))), 1, 1), "0 "))
				{
					nCount++;
				}
			}
			else
			{
				int nCol = (int)aList[i];
				if (aFLDs != null && nCol > 0 && nCol <= (int)ALen(aFLDs) && __Usual.__InexactEquals(aFLDs[nCol - 1], "1"))
				{
					nCount++;
				}
			}
		}
		return nCount;
	}

	/// <summary>
	/// The vote mark of a numeric history code: nothing is a blank, 3 a Republican and 5 a
	/// Democratic primary ("R", "D", as ChNum2X and ElectCode read the same codes), any other
	/// code a vote ("X").
	/// </summary>
	[ClipperCallingConvention(new string[] { "nVar" })]
	public virtual __Usual Num2X(params __Usual[] args)
	{
		__Usual nVar = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		double nCode = IsNumeric(nVar) ? (double)nVar : (IsString(nVar) ? (double)Val((string)nVar) : 0);

		if (nCode == 0)
		{
			return Space(1);
		}
		if (nCode == 3)
		{
			return "R";
		}
		if (nCode == 5)
		{
			return "D";
		}
		return "X";
	}

	/// <summary>
	/// The vote history string of a Voter Vault list of election dates (LVDATES: dates as
	/// MM/DD/YYYY or YYYYMMDD, separated by blanks, commas or semicolons): 24 marks, two per year
	/// from cYear back, the general election (a November date) first and any other election of
	/// that year second, "X" where the voter took part.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cDates", "cYear" })]
	public virtual __Usual ParseElString(params __Usual[] args)
	{
		string cDates = args.Length >= 1 && IsString(args[0]) ? (string)args[0] : "";
		int nYear = args.Length >= 2 ? (int)Val(AsString(args[1])) : (int)Year(ZipCodes.Functions.XDateToday());
		char[] aVotes = Space(24).ToCharArray();

		foreach (string cToken in cDates.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
		{
			__Date dDate = Instr("/", cToken) ? CToD(cToken) : SToD(StrTran(cToken, "-", ""));
			if (Empty(dDate))
			{
				continue;
			}
			int nBack = nYear - (int)Year(dDate);
			if (nBack >= 0 && nBack < 12)
			{
				aVotes[nBack * 2 + ((int)Month(dDate) == 11 ? 0 : 1)] = 'X';
			}
		}
		return new string(aVotes);
	}

	/// <summary>
	/// The change code of a Virginia update row from its transaction type and reason (upper
	/// case): a cancellation gives type "X" with the NXV.. code of its reason, any other change
	/// type "G" with the VR_.. code of what was changed, as VAImport sets the codes up.
	/// args[2] and args[3] come back as the code type and the code.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cType", "cReason", "cCodeType", "cCode" })]
	public virtual __Usual VAUpdates(params __Usual[] args)
	{
		string cType = Upper(AllTrim(AsString(args[0])));
		string cReason = Upper(AllTrim(AsString(args[1])));
		string cCodeType;
		string cCode;

		if (Instr("CANCEL", cType) || Instr("DELETE", cType))
		{
			cCodeType = "X";
			if (Instr("FELON", cReason))
				cCode = "NXVF";
			else if (Instr("TRANSFER", cReason))
				cCode = "NXVT";
			else if (Instr("OUT OF STATE", cReason))
				cCode = "NXVO";
			else if (Instr("REGISTRAR", cReason) || Instr("ERROR", cReason))
				cCode = "NXVR";
			else if (Instr("CITIZEN", cReason))
				cCode = "NXVD";
			else if (Instr("MENTAL", cReason) || Instr("INCAPACITATED", cReason))
				cCode = "NXVM";
			else
				cCode = "NXVI";
		}
		else
		{
			cCodeType = "G";
			if (Instr("ADD", cType))
				cCode = Instr("TRANSFER", cReason) ? "VR_ADDTRIN" : (Instr("REINSTATE", cReason) ? "VR_REINST" : "VR_ADDNEW");
			else if (Instr("CORRECT", cReason))
				cCode = "VR_CORRECT";
			else if (Instr("CHANGE OUT", cReason))
				cCode = "VR_CHGOUT";
			else if (Instr("CHANGE IN", cReason))
				cCode = "VR_CHGIN";
			else if (Instr("NAME", cReason) && Instr("ADDRESS", cReason))
				cCode = "VR_NADDRCH";
			else if (Instr("NAME", cReason))
				cCode = "VR_NAMECHG";
			else if (Instr("ADDRESS", cReason))
				cCode = "VR_ADRCHG";
			else if (Instr("DUPLICATE", cReason))
				cCode = "VR_DUP";
			else if (Instr("REACTIVATE", cReason))
				cCode = "VR_REACT";
			else
				cCode = "VR_UPDATE";
		}
		if (args.Length >= 3)
		{
			args[2] = cCodeType;
		}
		if (args.Length >= 4)
		{
			args[3] = cCode;
		}
		return __Usual._NIL;
	}
}

/// <summary>
/// The date an election slot is looked up by: ya is the AScan block over aElections rows
/// {date, slot, ...} that finds the row of cDate.
/// </summary>
public class ElectionRecord
{
	public string cDate = "";

	public __Usual ya(__Usual x) => __Usual.__InexactEquals(((__Array)x)[0], cDate);
}
