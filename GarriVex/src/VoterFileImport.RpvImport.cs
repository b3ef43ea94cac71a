/*
 * Imports voter registration records into the MASTER table, reading either a dBase table (oIMPORT)
 * or a delimited text file (pIMPORT, chosen by lIsCSV). Each row is normalized (address, zip,
 * phones, birth date, precinct and district names) and encoded into a vote-history string, a
 * poll-preference string and a party code. ChangeAdd then matches the row against MASTER on the
 * SSN order, and the row is either appended with a new FANO or written over the matched record. A
 * separate mailing record keyed by FANO goes to oIvMastr2 whenever the mailing address differs
 * from the residence. On-screen counters and the progress bar advance for every processed row.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;

public partial class VoterFileImport : MergeImport
{
	/// <summary>
	/// Returns false when the master table can't be opened or the user aborts, and true once input
	/// is exhausted; rows written before an abort stay written.
	/// </summary>
	public virtual unsafe __Usual RPVImport(params __Usual[] x)
	{
		int y;
		uint nMaxFANO, nGoForIt, nAt;
		uint nAdded, nUpdated, nChecked;
		ushort nR, nPar;
		ushort nDist, nSenD, nHseD;
		string cLine = "";
		__Array aFLDs = null;
		__Array aReps, aDems;
		Func<bool> b;
		__Date dToday, dModDate, dRegDate;
		string cOldA, cMCopy;
		string cCode, cPFX, cLast, cFirst, cMiddle, cSuffix;
		string cANum, cASuffix, cAStreet, cAType, cADir, cALdir, cAPO;
		string cAddr2, cAddr3, cCity, cState, cZip, cF, cCRRT;
		string cTmpCode, cFullPrecCode, cMuniName, cPrecNo, cPrecName;
		string cSex, cDoB, cT1, cT2, cCheckP;
		string cMail1, cMail2, cMCity, cMState, cMZip;
		string cParty, cVotes, cPollPref;

		// Local helpers read and write the current record by field name; CSV column constants are
		// 1-based, hence the column - 1 indexing.
		__Usual ImportField(string name) => oIMPORT.FIELDGET(new __Symbol(name));
		// A vote field counts as not voted when its first character is "0" or a space.
		bool NotVoted(string name) => Instr(SubStr3((string)ImportField(name), 1, 1), "0 ");
		// Removes "\N" markers and leading blanks, then forces the value to exactly one character,
		// padding with a space.
		string PollMark(string name) => PadR(LTrim(StrTran(ImportField(name), "\\N")), 1, " ");
		bool CsvVoted(byte column) => !Empty(aFLDs[column - 1]) && !__Usual.__InexactEquals(aFLDs[column - 1], "0");
		bool CsvPrimary(byte column) => __Usual.__InexactEquals(aFLDs[column - 1], "1");
		__Usual MasterField(string name) => oIvMaster.FIELDGET(new __Symbol(name));
		void SetMaster(string name, __Usual value) => oIvMaster.FIELDPUT(new __Symbol(name), value);
		void SetMailing(string name, __Usual value) => oIvMastr2.FIELDPUT(new __Symbol(name), value);

		// The lowercase option is read once, so toggling the checkbox during the import has no
		// effect.
		lCllC = (bool)oDCCapsCBX.Checked;
		if (!lIsCSV)
		{
			// In table mode aFLDs stays empty and the party lists hold field names; in CSV mode
			// they hold column numbers instead.
			aFLDs = new __Array(new __Usual[0]);
			aReps = new __Array(new __Usual[] {"PREP062014","PREP062013","PREP062012","PREP032012","PREP082011","PREP062010","PREP062009","PREP022008","PREP062007",
						 "PREP062006","PREP062005","PREP062003","PREP082001","PREP062000","PREP022000","PREP061999","PREP061997","PREP031996",
						 "PREP1994","PREP1989","PREP1988"});
			aDems = new __Array(new __Usual[] {"PDEM062014","PDEM062013","PDEM062012","PDEM082011","PDEM062009","PDEM022008","PDEM062007","PDEM062006","PDEM062005",
						 "PDEM022004","PDEM062001","PDEM061999","PDEM061997","PDEM1994","PDEM1988"});
			b = () => !(bool)oIMPORT.EoF;
		}
		else
		{
			// RPVInit is called before any A_ column constant is used.
			RPVInit();
			aReps = new __Array(new __Usual[] {A_PREP062014,A_PREP062013,A_PREP062012,A_PREP032012,A_PREP082011,A_PREP062010,A_PREP062009,A_PREP022008,A_PREP062007,
						 A_PREP062006,A_PREP062005,A_PREP062003,A_PREP082001,A_PREP062000,A_PREP022000,A_PREP061999,A_PREP061997,A_PREP031996,
						 A_PREP1994,A_PREP1989,A_PREP1988});
			aDems = new __Array(new __Usual[] {A_PDEM062014,A_PDEM062013,A_PDEM062012,A_PDEM082011,A_PDEM062009,A_PDEM022008,A_PDEM062007,A_PDEM062006,A_PDEM062005,
						 A_PDEM022004,A_PDEM062001,A_PDEM061999,A_PDEM061997,A_PDEM1994,A_PDEM1988});
			b = () => !FEof((IntPtr)pIMPORT);
		}
		dToday = XDateToday();
		cPrecNo = Space(2);
		// The FANO of the last record in FILE order seeds the running maximum; each appended
		// record takes the next value.
		if (oIvMaster.RecCount == 0)
		{
			nMaxFANO = 0;
		}
		else
		{
			oIvMaster.SetOrder("FILE");
			oIvMaster.GoBottom();
			nMaxFANO = (uint)MasterField("FANO");
		}
		nAdded = 0;		// Number added
		nUpdated = 0;		// Number updated
		nChecked = 0;		// Number checked
		// Without an SSN order the table is closed, the index file rebuilt and the table reopened,
		// because ChangeAdd looks records up by SSN.
		if (oIvMaster.XOrderNo("SSN") == 0)
		{
			oIvMaster.Close();
			XCdxfile("MASTER", 7);
			oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
		}
		// Sanity check add cdx file, if can't then it didn't open
		if (!(bool)oIvMaster.Used)
		{
			return false;
		}
		oIvMaster.SetOrder("SSN");
		while (b() == true)
		{
			// DoEvents lets the UI repaint and lets the abort flag be set between rows.
			DoEvents();
			if (lAbortPrint == true)
			{
				return false;
			}
			if (lIsCSV)
			{
				// CRLF-terminated files use FReadLine2; any other terminator goes through
				// XReadLine, both capped at 2096 characters.
				if (__StringEquals(cLineTerm, "\r\n"))
				{
					cLine = FReadLine2((IntPtr)pIMPORT, 2096);
				}
				else
				{
					cLine = XReadLine(pIMPORT, 2096, cLineTerm);
				}
				aFLDs = XComma2Array(cLine, false, 0);
				// An empty split ends the whole import, even if more lines follow.
				if (Empty(aFLDs))
				{
					break;
				}
				cCode = AllTrim((string)aFLDs[A_REG_NUM - 1]);
				cPFX = Space(0);
				cLast = (string)aFLDs[A_LNAME - 1];
				cFirst = (string)aFLDs[A_FNAME - 1];
				cMiddle = (string)aFLDs[A_MNAME - 1];
				cSuffix = (string)aFLDs[A_NAMESUF - 1];
				// Header rows are skipped before any counter or the progress bar moves.
				if (__StringEquals(cCode, "regnun") || __StringEquals(cLast, "lname"))		// Heading
				{
					continue;
				}
				// Val drops any non-numeric tail, so "12A" becomes 12, right-justified in six
				// characters.
				cANum = NtoC((__Float)Val((string)aFLDs[A_HOUSENUMBER - 1]), 6, 0);
				cASuffix = (string)aFLDs[A_HSE_NM_SUF - 1];
				cADir = (string)aFLDs[A_ST_PREDIR - 1];
				cAStreet = (string)aFLDs[A_ST_NAME - 1];
				cAType = (string)aFLDs[A_ST_TYPE - 1];
				cALdir = (string)aFLDs[A_ST_DIR - 1];
				cAPO = (string)aFLDs[A_APT_PO - 1];
				cCity = (string)aFLDs[A_RCITY - 1];
				cState = (string)aFLDs[A_RSTATE - 1];
				cZip = (string)aFLDs[A_ZIP5 - 1];
				cCRRT = (string)aFLDs[A_MAIL_CR - 1];
				cTmpCode = PadL(aFLDs[A_LOC - 1], 3, "0");
				// LOC "5" and PREC "12" give "005-0012"; the table branch omits the hyphen and
				// gives "0050012".
				cFullPrecCode = cTmpCode + "-" + PadL(AllTrim((string)aFLDs[A_PREC - 1]), 4, "0");
				cMuniName = Upper(AllTrim((string)aFLDs[A_MAGISNAME - 1]));
				cPrecName = (string)aFLDs[A_PRECNAME - 1];
				cMail1 = StrTran(aFLDs[A_MAIL_1 - 1], Space(2), Space(1));
				cMail2 = (string)aFLDs[A_MAIL_2 - 1];
				cMCity = (string)aFLDs[A_MAIL_CITY - 1];
				cMState = (string)aFLDs[A_MAIL_ST - 1];
				cMZip  = (string)aFLDs[A_MAIL_ZIP - 1];
				nDist	 = (ushort)Val((string)aFLDs[A_CD - 1]);
				nSenD	 = (ushort)Val((string)aFLDs[A_SEN_DIST - 1]);
				nHseD	 = (ushort)Val((string)aFLDs[A_HSE_DIST - 1]);
				cSex  = (string)aFLDs[A_GENDER - 1];
				// Slashed dates go through CToD and DToS to yyyymmdd; "1970-03-15" has its hyphen
				// at position 5, so only the hyphens are removed, giving "19700315"; other
				// hyphenated forms go through CToD; anything else is kept as given.
				if (Instr("/", (string)aFLDs[A_DOB - 1]))
				{
					cDoB = DToS(CToD((string)aFLDs[A_DOB - 1]));
				}
				else if (Instr("-", (string)aFLDs[A_DOB - 1]))
				{
					if (__StringEquals(SubStr3((string)aFLDs[A_DOB - 1], 5, 1), "-"))
					{
						cDoB = StrTran(aFLDs[A_DOB - 1], "-");
					}
					else
					{
						cDoB = DToS(CToD((string)aFLDs[A_DOB - 1]));
					}
				}
				else
				{
					cDoB = (string)aFLDs[A_DOB - 1];
				}
				dRegDate = CToD((string)aFLDs[A_REGDATE - 1]);
				if (!Empty(aFLDs[A_PHONE1 - 1]))
				{
					cT1 = XFixPhone((string)aFLDs[A_PHONE1 - 1]);
				}
				else
				{
					cT1 = Space(0);
				}
				if (!Empty(aFLDs[A_PHONE2 - 1]))
				{
					cT2 = XFixPhone((string)aFLDs[A_PHONE2 - 1]);
				}
				else
				{
					cT2 = Space(0);
				}
				// The first eight characters of the modify timestamp are read as yyyymmdd.
				dModDate = SToD(SubStr3((string)aFLDs[A_TS_MODIFY - 1], 1, 8));
			}
			else
			{
				cCode = AllTrim((string)ImportField("REG_NUM"));
				cPFX = Space(0);
				cLast = (string)ImportField("LNAME");
				cFirst = (string)ImportField("FNAME");
				cMiddle = (string)ImportField("MNAME");
				cSuffix = (string)ImportField("NAMESUF");
				cANum = AllTrim(NtoC((__Float)Val((string)ImportField("HOUSENUM")), 6, 0));
				cASuffix = AllTrim((string)ImportField("HSE_NM_SUF"));
				cADir = AllTrim((string)ImportField("ST_PREDIR"));
				cAStreet = AllTrim((string)ImportField("ST_NAME"));
				cAType = AllTrim((string)ImportField("ST_TYPE"));
				cALdir = AllTrim((string)ImportField("ST_DIR"));
				cAPO = AllTrim((string)ImportField("APT_PO"));
				cCity = (string)ImportField("CITY");
				cState = (string)ImportField("ST");
				cZip = (string)ImportField("ZIP");
				cCRRT = (string)ImportField("MAIL_CR");
				cTmpCode = PadL(LTrim((string)ImportField("LOC")), 3, "0");
				cFullPrecCode = cTmpCode + PadL(AllTrim((string)ImportField("PREC")), 4, "0");
				cPrecName = (string)ImportField("PRECNAME");
				cMuniName = (string)ImportField("MDIST_NAME");
				cMail1 = StrTran(ImportField("MAIL_1"), Space(2), Space(1));
				cMail2 = (string)ImportField("MAIL_2");
				cMCity = (string)ImportField("MAIL_CITY");
				cMState = (string)ImportField("MAIL_ST");
				cMZip  = (string)ImportField("MAIL_ZIP");
				nDist	 = (ushort)Val((string)ImportField("CD"));
				nSenD	 = (ushort)Val((string)ImportField("SEN_DIST"));
				nHseD	 = (ushort)Val((string)ImportField("HSE_DIST"));
				cSex = (string)ImportField("GENDER");
				if (Instr("/", (string)ImportField("DOB")))
				{
					cDoB = DToS(CToD((string)ImportField("DOB")));
				}
				else if (Instr("-", (string)ImportField("DOB")))
				{
					if (__StringEquals(SubStr3((string)ImportField("DOB"), 5, 1), "-"))
					{
						cDoB = StrTran(ImportField("DOB"), "-");
					}
					else
					{
						cDoB = DToS(CToD((string)ImportField("DOB")));
					}
				}
				else
				{
					cDoB = AllTrim((string)ImportField("DOB"));
				}
				dRegDate = CToD(AllTrim((string)ImportField("REGDATE")));
				if (!Empty(ImportField("PHONE1")))
				{
					cT1 = XFixPhone((string)ImportField("PHONE1"));
				}
				else
				{
					cT1 = Space(0);
				}
				if (!Empty(ImportField("PHONE2")))
				{
					cT2 = XFixPhone((string)ImportField("PHONE2"));
				}
				else
				{
					cT2 = Space(0);
				}
				dModDate = SToD(SubStr3((string)ImportField("TS_MODIFY"), 1, 8));
			}
			// A box number embedded in the street moves to the apartment field: "MAIN ST BOX 12"
			// finds " BOX " at 8, giving cAPO "BOX 12" and cAStreet "MAIN ST".
			if (Empty(cAPO) && Instr(" BOX ", cAStreet) || __StringEquals(cAStreet, "BOX "))
			{
				if (__StringEquals(cAStreet, "BOX "))
				{
					nAt = 1;
					cAPO = AllTrim(cAStreet);
					cAStreet = Space(0);
				}
				else
				{
					nAt = At(" BOX ", cAStreet);
					cAPO = LTrim(SubStr2(cAStreet, nAt));
					cAStreet = SubStr3(cAStreet, 1, nAt - 1);
				}
			}

			// LANE is shortened here to match the " LANE " to " LN " replacement applied to the
			// mailing copy.
			if (__StringEquals(cAType, "LANE")) { cAType = "LN"; }
			// Compute cOldA so that we can compare it with cMCopy
			cOldA = AllTrim(cANum + " " + cASuffix);
			cOldA = AllTrim(cOldA + " " + cADir);
			cOldA = AllTrim(cOldA + " " + cAStreet + " " + cAType);
			cOldA = AllTrim(cOldA + " " + cAPO) + PadR(cZip, 5, " ");
			// The trailing space lets " LANE " match at the end of the line; RTrim then removes
			// it.
			cMCopy = AllTrim(StrTran(cMail1, Space(2), Space(1))) + Space(1);
			cMCopy = RTrim(StrTran(cMCopy, " LANE ", " LN "));
			cMCopy = AllTrim(cMCopy + " " + cMail2);
			cMCopy = cMCopy + SubStr3(cMZip, 1, 5);
			if (Upper(cOldA) != Upper(cMCopy))
			{
				cF = "M";		// Flag
				// Only a nine-digit mailing zip is reshaped: "190010000" becomes "19001" and
				// "190011234" becomes "19001-1234".
				if (Len(Trim(cMZip)) == 9)			// If Zip+4
				{
					if (__StringEquals(SubStr3(cMZip, 6, 4), "0000"))	// Assume normalized
					{
						cMZip = SubStr3(cMZip, 1, 5);	// Use just five digits
					}
					else
					{
						cMZip = SubStr3(cMZip, 1, 5) + "-" + SubStr2(cMZip, 6);
					}
				}
			}
			else
			{
				cF = Space(1);
				cMail1 = Space(0);
				cMail2 = Space(0);
				cMCity = Space(0);
				cMState = Space(0);
				cMZip  = Space(0);
			}
			// AddrCheck runs after the comparison, so the match above uses the unchecked street
			// and box values.
			cAStreet = AddrCheck(cAStreet);
			cAPO = AddrCheck(cAPO);
			cAddr2 = AllTrim(cANum);
			cAddr2 = AllTrim(cAddr2 + " " + LTrim(cASuffix));
			cAddr2 = cAddr2 + " " + AllTrim(RTrim(cADir) + " " + cAStreet) + " " + cAType;
			if (!Empty(cALdir))
			{
				cAddr2 = cAddr2 + " " + RTrim(cALdir);
			}
			// The box joins the street line only when the result stays under 35 characters: "12
			// MAIN ST" with "APT 4" gives "12 MAIN ST, APT 4"; a longer result puts the box on the
			// second line.
			if (!Empty(cAPO))
			{
				if (Len(RTrim(cAddr2) + ", " + RTrim(cAPO)) < 35)
				{
					cAddr2 = RTrim(cAddr2) + ", " + RTrim(cAPO);
					cAddr3 = Space(0);
				}
				else
				{
					cAddr3 = cAPO;
				}
			}
			else
			{
				cAddr3 = Space(0);
			}
			// Unlike the mailing zip, a nine-digit residence zip is always hyphenated, even when
			// it ends in 0000.
			if (SLen(Trim(cZip)) == 9)
			{
				cZip = SubStr3(cZip, 1, 5) + "-" + SubStr2(cZip, 6);
			}
			if (__StringEquals(cCRRT, "/N"))
			{
				cCRRT = Space(0);
			}
			// A lone second phone moves to the first slot, and a duplicate second phone is
			// dropped.
			if (Empty(cT1))
			{
				cT1 = cT2;
				cT2 = Space(0);
			}
			if (__StringEquals(cT1, cT2))
			{
				cT2 = Space(0);
			}
			// A name like "001 - CENTER" loses its first six characters, giving "CENTER", then is
			// padded or cut to 15 characters.
			if (__StringEquals(SubStr3(cPrecName, 4, 3), " - "))
			{
				cPrecName = SubStr2(cPrecName, 7);
			}
			cPrecName = PadR(cPrecName, 15, " ");
			cMuniName = Upper(cMuniName);
			// Every "DISTRICT" is removed unless the name is exactly "DISTRICT ": "NORTH DISTRICT"
			// becomes "NORTH ", then is padded to 20.
			if (cMuniName != "DISTRICT ")
			{
				cMuniName = StrTran(cMuniName, "DISTRICT");
			}
			cMuniName = PadR(cMuniName, 20, " ");
			// CheckforPrecinct works on this array, and elements 1 to 4 are read back afterwards,
			// so it may replace the county code, municipality, precinct number and name; element 0
			// is not read back.
			__Usual[] aPrecArgs = new __Usual[] { cFullPrecCode, (__Usual)cTmpCode, (__Usual)cMuniName, (__Usual)cPrecNo, (__Usual)cPrecName };
			CheckforPrecinct(aPrecArgs);
			cTmpCode = (string)aPrecArgs[1];
			cMuniName = (string)aPrecArgs[2];
			cPrecNo = (string)aPrecArgs[3];
			cPrecName = (string)aPrecArgs[4];
			// Both branches build the same 24-character history: one X or space for each general
			// election and one R, D or space for each primary, with R winning when both primaries
			// were voted.
			if (!lIsCSV)
			{
				cVotes = NotVoted("G2014") ? Space(1) : "X";
				if (!NotVoted("PREP062014"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM062014"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2013") ? Space(1) : "X");
				cVotes = cVotes + (NotVoted("G2012") ? Space(1) : "X");
				if (!NotVoted("PREP032012"))
					cVotes = cVotes + "R";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2011") ? Space(1) : "X");
				if (!NotVoted("PREP082011"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM082011"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2010") ? Space(1) : "X");
				if (!NotVoted("PREP062010"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM062010"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2009") ? Space(1) : "X");
				if (!NotVoted("PREP062009"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM062009"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2008") ? Space(1) : "X");
				if (!NotVoted("PREP022008"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM022008"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2007") ? Space(1) : "X");
				if (!NotVoted("PREP062007"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM062007"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2006") ? Space(1) : "X");
				if (!NotVoted("PREP062006"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM062006"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2005") ? Space(1) : "X");
				if (!NotVoted("PREP062005"))
					cVotes = cVotes + "R";
				else if (!NotVoted("PDEM062005"))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (NotVoted("G2004") ? Space(1) : "X");
				cVotes = cVotes + (NotVoted("PDEM022004") ? Space(1) : "D");
				cVotes = cVotes + (NotVoted("G2003") ? Space(1) : "X");
				cVotes = cVotes + (NotVoted("G2002") ? Space(1) : "X");
				cVotes = cVotes + (NotVoted("MUN2002") ? Space(1) : "X");
				// Ten poll marks plus the first characters of PRI_REP and PRI_DEM make 12
				// characters; the CSV branch pads the first ten with spaces to keep the same
				// layout.
				cPollPref = Upper(PollMark("ID931") + PollMark("ID941") + PollMark("ID942") + PollMark("ID943") + PollMark("ID944") +
							PollMark("ID945") + PollMark("ID946") + PollMark("ID947") + PollMark("ID971") + PollMark("ID972") +
							SubStr3((string)ImportField("PRI_REP"), 1, 1) + SubStr3((string)ImportField("PRI_DEM"), 1, 1));
			}
			else
			{
				cVotes = CsvVoted(A_G2014) ? "X" : Space(1);
				if (CsvPrimary(A_PREP062014))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM062014))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2013) ? "X" : Space(1));
				cVotes = cVotes + (CsvVoted(A_G2012) ? "X" : Space(1));
				if (CsvPrimary(A_PREP032012))
					cVotes = cVotes + "R";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2011) ? "X" : Space(1));
				if (CsvPrimary(A_PREP082011))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM082011))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2010) ? "X" : Space(1));
				if (CsvPrimary(A_PREP062010))
					cVotes = cVotes + "R";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2009) ? "X" : Space(1));
				if (CsvPrimary(A_PREP062009))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM062009))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2008) ? "X" : Space(1));
				if (CsvPrimary(A_PREP022008))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM022008))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2007) ? "X" : Space(1));
				if (CsvPrimary(A_PREP062007))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM062007))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2006) ? "X" : Space(1));
				if (CsvPrimary(A_PREP062006))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM062006))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2005) ? "X" : Space(1));
				if (CsvPrimary(A_PREP062005))
					cVotes = cVotes + "R";
				else if (CsvPrimary(A_PDEM062005))
					cVotes = cVotes + "D";
				else
					cVotes = cVotes + Space(1);
				cVotes = cVotes + (CsvVoted(A_G2004) ? "X" : Space(1));
				cVotes = cVotes + (CsvVoted(A_PDEM022004) ? "D" : Space(1));
				cVotes = cVotes + (CsvVoted(A_G2003) ? "X" : Space(1));
				cVotes = cVotes + (CsvVoted(A_G2002) ? "X" : Space(1));
				cVotes = cVotes + (CsvVoted(A_MUN2002) ? "X" : Space(1));
				cPollPref = Space(10) + Upper(SubStr3((string)aFLDs[A_PRI_REP - 1], 1, 1) + SubStr3((string)aFLDs[A_PRI_DEM - 1], 1, 1));
			}
			cPollPref = StrTran(cPollPref, "0", Space(1));	// Just in case
			cPollPref = StrTran(cPollPref, "N", Space(1));	// No column
			// The party code comes from nPar and nR: 3 and 0 give "R", 0 and 2 give "D", 5 and 2
			// give "DS", 2 and 5 give "RS", and equal counts, zero included, give a blank.
			nPar = (ushort)RPVRepDem(aDems, aFLDs);
			nR   = (ushort)RPVRepDem(aReps, aFLDs);
			if (nPar == 0 && nR > 0)
			{
				cParty = "R";
			}
			else if (nR == 0 && nPar > 0)
			{
				cParty = "D";
			}
			else if (nPar > nR)
			{
				cParty = "DS";
			}
			else if (nR > nPar)
			{
				cParty = "RS";
			}
			else
			{
				cParty = Space(1);
			}
			// Short non-empty codes are zero-filled, so "12345" becomes "000012345"; longer codes
			// are kept as they are.
			if (SLen(cCode) < 9 && !Empty(cCode))
			{
				cCode = PadL(cCode, 9, "0");
			}
			// A y of 0 means no match and a new record is appended; for any other y the current
			// record supplies its FANO, but only a positive y counts as an update.
			y = ChangeAdd(oIvMaster, "1", cFirst, cMiddle, cLast, cSuffix, cAddr2, cCity, cState, cZip, cCode, cLocCode, true, "SSN");
			// Conversion program to fix erroneous names
			if (lCllC)
			{
				// Case conversion runs after ChangeAdd, so matching sees the imported casing.
				LowCaseFields(ref cPFX, ref cFirst, ref cMiddle, ref cLast, ref cSuffix, ref cAddr2, ref cAddr3, ref cCity, ref cMail1, ref cMail2, ref cMCity);
			}
			if (y == 0)
			{
				oIvMaster.NoLockAppend();
				SetMaster("FANO", ++nMaxFANO);
				SetMaster("FEDATE", dToday);
				nGoForIt = nMaxFANO;
			}
			else
			{
				nGoForIt = (uint)MasterField("FANO");
			}
			// Only male voters with no prefix get "Mr"; otherwise the stored prefix, possibly
			// blank, is used for the lookup name.
			if (__StringEquals(cSex, "M") && Empty(MasterField("FPREF")))
			{
				cPFX = "Mr";
				SetMaster("FPREF", cPFX);
			}
			else
			{
				cPFX = (string)MasterField("FPREF");
			}
			SetMaster("FSSN", cCode);
			// Default to voter
			SetMaster("FKEY", "1");
			// Set lookup name
			SetMaster("FLOOKUP", XMakeName(cPFX, cFirst, cMiddle, cLast, cSuffix, 50, 5));
			SetMaster("FLAST", cLast);
			SetMaster("FFIRST", cFirst);
			SetMaster("FMIDDLE", cMiddle);
			SetMaster("FSUFF", cSuffix);
			SetMaster("FPARTY", cParty);
			SetMaster("FPCTCODE", cFullPrecCode);
			SetMaster("FCOUNTY", cTmpCode);
			SetMaster("FMUNTWP", cMuniName);
			SetMaster("FPCT", cPrecName);
			SetMaster("FCONG", nDist);
			SetMaster("FSENATE", nSenD);
			SetMaster("FHOUSE", nHseD);
			SetMaster("FSEX", cSex);
			SetMaster("FDOB", cDoB);		// Char
			// FUPDATE only moves forward; an older modify date leaves it unchanged.
			if ((__Date)MasterField("FUPDATE") < dModDate)
			{
				SetMaster("FUPDATE", dModDate);
			}
			SetMaster("FLOG", cLog);
			SetMaster("FVOTES", cVotes);
			SetMaster("FPOLL", cPollPref);
			SetMaster("FCRRT", cCRRT);
			SetMaster("FADDR1", cAddr2);
			SetMaster("FADDR2", cAddr3);
			SetMaster("FCITY", cCity);
			SetMaster("FSTATE", cState);
			SetMaster("FZIP", cZip);
			SetMaster("FREGDATE", dRegDate);
			SetMaster("FAHW", "H");
			// Address parsing
			// Number
			SetMaster("FHOUSENUM", PadL(AllTrim(cANum), 6, " "));
			// Suffix, Direction, Street, Type, Post Direction
			SetMaster("FHSUFFIX", Upper(cASuffix));
			SetMaster("FSTRDIR", Upper(cADir));
			SetMaster("FSTREET", Upper(cAStreet));
			SetMaster("FSTRTYPE", Upper(cAType));
			SetMaster("FSTRPOST", Upper(cALdir));
			SetMaster("FAPT", Upper(cAPO));
			// A phone is saved only if it isn't already among FT1 to FT3.
			cCheckP = (string)(MasterField("FT1") + MasterField("FT2") + MasterField("FT3"));
			if (!Instr(cT1, cCheckP))
			{
				XSaveAPhone(oIvMaster, "Phone", cT1, Space(0));
			}
			if (!Instr(cT2, cCheckP))
			{
				XSaveAPhone(oIvMaster, "Phone", cT2, Space(0));
			}
			// XReplQ is called only for appended records.
			if (y == 0)
			{
				oIvMaster.XReplQ();
			}
			// The mailing record is found by FANO in oIvMastr2 or appended, then overwritten with
			// the differing mailing address.
			if (__StringEquals(cF, "M") && __Usual.__InexactNotEquals(MasterField("FAHW"), "W"))
			{
				// Update mail address
				if (!(bool)oIvMastr2.Seek(nGoForIt, false, false))
				{
					oIvMastr2.NoLockAppend();
				}
				SetMailing("FANO", nGoForIt);
				SetMailing("FADDR1", cMail1);
				SetMailing("FADDR2", cMail2);
				SetMailing("FCITY", cMCity);
				SetMailing("FSTATE", cMState);
				SetMailing("FZIP", cMZip);
				SetMailing("FQ", MasterField("FQ"));
				SetMailing("FDT", cDATETIME);
			}
			// A negative y advances neither the added nor the updated counter, but the row still
			// counts as checked.
			if (y == 0)						// If was added
			{
				oDCFxAdded.Buffer = Str2(++nAdded, 7);
			}
			else if (y > 0)			// If was updated
			{
				oDCFxUpdate.Buffer = Str2(++nUpdated, 7);
			}
			oDCFxChecked.Buffer = Transform(++nChecked, "9,999,999");
			// Table input advances by Skip; CSV input already moved forward when the line was
			// read.
			if (!lIsCSV)
			{
				oIMPORT.Skip(1);
			}
			// The bar moves once per processed row; skipped header rows don't count.
			oDCPrintBar.Advance(1);
		}
		// Reached only after the input is exhausted or an empty line ends the loop.
		return true;
	}
}
