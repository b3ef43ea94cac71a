/*
 * Imports an Aristotle voter list into the master file, reading either a delimited text file or an
 * open table. Each source row is mapped onto one shared set of locals and normalised: county,
 * precinct, ZIP+4, party, sex, vote history and flag strings. The row is then matched through
 * ChangeAdd. No match appends a master record with the next file number; a match updates the found
 * record. Precinct codes are looked up in or added to PctFile, and a separate mailing address is
 * stored in oIvMastr2 under the master file number. The loop drives a progress bar, yields to the
 * UI between rows and stops early once lAbortPrint is set.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;

public partial class VoterFileImport : MergeImport
{
	/// <summary>
	/// The parameters are not read. The source, lIsCSV and nRecords come from instance state, and
	/// AristotleInit runs before any row is read. Returns false only from the Loop check before
	/// importing starts, and true after the loop ends or is aborted.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual AristotleImport(params __Usual[] x)
	{
		uint ImportCount = 0;
		string cQ = "";
		Func<bool> cb;
		bool Loop;
		uint nAdded, nUpdate, nChecked, nAppended;
		int nAdd;
		string cRec = "";
		__Array aRec;
		string cVoterID = "";
		string cCounty = "";
		string cPct = "";
		string cPrecinct = "";
		ushort nDistrict, nSenate, nHouse;
		string cCensusT = "";
		string cCensusB = "";
		string cFirst = "";
		string cMiddle = "";
		string cLast = "";
		string cSuffix = "";
		string cPhone = "";
		string cSex = "";
		string cDob = "";
		string cAddr1 = "";
		string cAddr2 = "";
		string cCity = "";
		string cState = "";
		string cZip = "";
		string cZip4 = "";
		string cMAddr1 = "";
		string cMAddr2 = "";
		string cMCity = "";
		string cMState = "";
		string cMZip = "";
		string cMZip4 = "";
		string cParty = "";
		__Date dRegDate, dToday;
		string cVotes = "";
		string cPrimary = "";
		string cUdef1 = "";
		string cZ = "";
		uint nDem, nRep, nCountyLen;
		string cHouse = "";
		string cDir = "";
		string cSt = "";
		string cType2 = "";
		string cType = "";
		string cApt = "";

		// dToday stamps fedate on new records. cDATETIME is the date string followed by the
		// 24-hour time and goes into Fdt of each new record.
		dToday = ZipCodes.Functions.XDateToday();
		WindowCommands.Functions.cDATETIME = DToS(ZipCodes.Functions.XDateToday()) + Time24();
		// Read once from the checkbox; decides later whether LowCaseFields runs on each row.
		lCllC = (bool)oDCCapsCBX.Checked;

		Loop = true;
		// The county code width follows the county table size. For example, 88 counties gives 2
		// digits ("04") and 120 counties gives 3 ("004").
		if (oIvCounty.RecCount > 99)
			nCountyLen = 3;
		else
			nCountyLen = 2;
		// Shows the chosen width in a message box before the import starts.
		ZipCodes.Functions.MsgBox(Str2(nCountyLen, 1), "county length");
		this.AristotleInit();
		if (!lIsCSV)
		{
			// The end-of-data test differs by source: end of table here, end of file for text
			// input. The loop below calls cb before every row.
			cb = () => !(bool)oIMPORT.EoF;
			oIMPORT.GoTop();
			// A first record whose last-name field holds "LASTNAME" is a header row. It is
			// skipped, and nRecords is reduced so the progress range stays correct.
			if (__Usual.__InexactEquals(oIMPORT.FIELDGET(FieldSymbols._lastname), "LASTNAME"))
			{
				oIMPORT.Skip(1);
				nRecords--;
			}
		}
		else
		{
			cb = () => !FEof((IntPtr)pIMPORT);
			// Text input is read from the start, one line per pass of the loop.
			FSeek(pIMPORT, 0);
		}
		if (!Loop)
		{
			oDCFileNameSLE.SetFocus();
			return false;
		}

		// Continues numbering from the highest existing fano, found by going to the bottom in FILE
		// order. For example, a last fano of 1200 makes the first new record 1201. NAME order is
		// restored afterwards because ChangeAdd is called with "NAME".
		if (oIvMaster.RecCount > 0)
		{
			oIvMaster.SetOrder("FILE");
			oIvMaster.GoBottom();
			nAdded = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
			oIvMaster.SetOrder("NAME");
		}
		else
			nAdded = 0;

		ImportCount = nAdded;

		nUpdate = nAppended = nChecked = 0;
		oDCPrintBar.UnitSize = 1;
		oDCPrintBar.Range32 = new __Usual(new VO.Range(1, nRecords));
		oDCPrintBar.Position = 1;
		HelpText.Buffer = "Processing " + Transform(nRecords, "9,999,999") + " records in " + RTrim((string)oDCFileNameSLE.Buffer);
		lStartPrn = true;
		lAbortPrint = false;
		// One source row per pass. nChecked counts every row processed, whether it was added or
		// updated.
		while (cb())
		{
			// DoEvents lets pending UI messages run. Anything that sets lAbortPrint during them
			// stops the loop before the next row is read.
			DoEvents();
			if (lAbortPrint)
				break;

			if (lIsCSV)
			{
				// Reads at most 2048 characters up to cLineTerm and splits the line on commas. The
				// A_ constants are 1-based column positions, hence the "- 1" on each array index.
				cRec = XReadLine(pIMPORT, 2048, cLineTerm);
				aRec = XComma2Array(cRec, false, 0);
				cLast = (string)aRec[A_LASTNAME - 1];
				cFirst = (string)aRec[A_FIRSTNAME - 1];
				cMiddle = (string)aRec[A_MIDDLENAME - 1];
				cSuffix = (string)aRec[A_SURN_SUFF - 1];
				cAddr1 = AllTrim((string)aRec[A_ADDRESS - 1]);
				cAddr2 = Space(0);
				cCity = (string)aRec[A_RCITY - 1];
				cState = (string)aRec[A_RSTATE - 1];
				cZip = (string)aRec[A_ZIP5 - 1];
				cZip4 = (string)aRec[A_ZIP4 - 1];
				// The county number is halved after adding one, then zero-padded to nCountyLen.
				// For example, "7" gives (7+1)/2 = 4, which becomes "04" when the width is 2.
				cCounty = PadL(LTrim(Str2((__Float)((Val((string)aRec[A_COUNTY_ST - 1]) + 1) / 2), nCountyLen)), nCountyLen, "0");
				// ZIP+4 is joined only when present, e.g. "45202" and "1234" give "45202-1234".
				if (!Empty(cZip4))
					cZip = cZip + "-" + cZip4;
				// Double spaces in the mail address become single spaces before the comparison. If
				// the result equals the residence address, every mail field is blanked, so no
				// mailing record is written for the row.
				cMAddr1 = StrTran(AllTrim((string)aRec[A_MADDRESS - 1]), Space(2), Space(1));
				if (cAddr1 != cMAddr1)
				{
					cMAddr2 = Space(0);
					cMCity = AllTrim((string)aRec[A_MCITY - 1]);
					cMState = AllTrim((string)aRec[A_MSTATE - 1]);
					cMZip = AllTrim((string)aRec[A_MZIP - 1]);
					cMZip4 = (string)aRec[A_M_ZIP4 - 1];
					if (!Empty(cMZip4))
						cMZip = cMZip + "-" + cMZip4;
				}
				else
					cMZip = cMState = cMCity = cMAddr2 = cMAddr1 = Space(0);
				cPhone = XFixPhone((string)aRec[A_PHONE_NUM - 1]);
				cSex = Upper((string)aRec[A_SEX - 1]);
				cCensusT = (string)aRec[A_CENSUS_TRK - 1];
				cCensusB = (string)aRec[A_CENSUS_BLK - 1];
				// The precinct is zero-padded to 4 characters and prefixed with the county, e.g.
				// "12" in county "04" gives "04-0012".
				cPrecinct = PadL(AllTrim((string)aRec[A_PREC_NO1 - 1]), 4, "0");
				cPct = cCounty + "-" + cPrecinct;
				dRegDate = SToD((string)aRec[A_REGIS_DATE - 1]);
				cParty = (string)aRec[A_PARTY_CODE - 1];
				cVoterID = AllTrim((string)aRec[A_VOTER_ID - 1]);
				// When the trimmed ID equals GLOcBRNSTATE, its first two characters are dropped.
				if (cVoterID == ZipCodes.Functions.GLOcBRNSTATE)
					cVoterID = SubStr2(cVoterID, 3);
				cDob = (string)aRec[A_BIRTHDATE - 1];
				nDistrict = (ushort)Val((string)aRec[A_CONG_DIST - 1]);
				nSenate = (ushort)Val((string)aRec[A_ST_UP_HOUS - 1]);
				nHouse = (ushort)Val((string)aRec[A_ST_LO_HOUS - 1]);
				// The house number is right-aligned in 6 characters, e.g. "12" becomes "    12".
				// PadL also cuts longer values to 6.
				cHouse = PadL(LTrim((string)aRec[A_HOUSE_NUM - 1]), 6, " ");
				cDir = (string)aRec[A_PRE_DIR - 1];
				cSt = (string)aRec[A_ST_NAME - 1];
				cType2 = (string)aRec[A_POST_DIR - 1];
				cType = (string)aRec[A_ST_SUFF - 1];
				// Joins apartment name and number. LTrim removes the leading space when the name
				// is empty, so "" and "4B" give "4B".
				cApt = LTrim((string)(RTrim((string)aRec[A_APT_NAME - 1]) + " " + aRec[A_APT_NUM - 1]));

				// Builds one character per election, 24 in all. PadR pads a blank to a space and
				// cuts longer values to one character. The party scan below reads fixed positions
				// in this string, so the column order must not change.
				cVotes = PadR(aRec[A_VTR_GEN14 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI14 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN13 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN12 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PPP12 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN11 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI11 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN10 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI10 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN09 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI09 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN08 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PPP08 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN07 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI07 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN06 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI06 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN05 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI05 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN04 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PPP04 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN03 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_GEN02 - 1], 1, " ");
				cVotes += PadR(aRec[A_VTR_PRI02 - 1], 1, " ");

				// Builds 24 one-character flags, stored unchanged in fpoll after uppercasing.
				cPrimary = PadR(aRec[A_EDUCATION - 1], 1, " ");
				cPrimary += PadR(aRec[A_COMP_OWN - 1], 1, " ");
				cPrimary += PadR(aRec[A_FISHING - 1], 1, " ");
				cPrimary += PadR(aRec[A_HOMEOWNER - 1], 1, " ");
				cPrimary += PadR(aRec[A_HOMEOWNRNT - 1], 1, " ");
				cPrimary += PadR(aRec[A_HOMEMKTVAL - 1], 1, " ");
				cPrimary += PadR(aRec[A_INCOME - 1], 1, " ");
				cPrimary += PadR(aRec[A_INCOMESTHH - 1], 1, " ");
				cPrimary += PadR(aRec[A_WEALTH - 1], 1, " ");
				cPrimary += PadR(aRec[A_NETWORTH - 1], 1, " ");
				cPrimary += PadR(aRec[A_NUMLINCRED - 1], 1, " ");
				cPrimary += PadR(aRec[A_MAIL_ORD - 1], 1, " ");
				cPrimary += PadR(aRec[A_MRTLSTATUS - 1], 1, " ");
				cPrimary += PadR(aRec[A_ETHNIC_COD - 1], 1, " ");
				cPrimary += PadR(aRec[A_PARTY_MIX - 1], 1, " ");
				cPrimary += PadR(aRec[A_HOH_FLAG - 1], 1, " ");
				cPrimary += PadR(aRec[A_PERSONS_HH - 1], 1, " ");
				cPrimary += PadR(aRec[A_HH_VETERAN - 1], 1, " ");
				cPrimary += PadR(aRec[A_PRESENCHLD - 1], 1, " ");
				cPrimary += PadR(aRec[A_RELIGINSP - 1], 1, " ");
				cPrimary += PadR(aRec[A_RELIGION - 1], 1, " ");
				cPrimary += PadR(aRec[A_TRAIL_CNT - 1], 1, " ");
				cPrimary += PadR(aRec[A_VALIDFLAG - 1], 1, " ");
				cPrimary += PadR(aRec[A_VOTER_TRLR - 1], 1, " ");
			}
			else
			{
				// The table branch mirrors the text branch field for field. Vote fields are
				// concatenated without padding, and flag fields contribute only their first
				// character.
				cLast = (string)oIMPORT.FIELDGET(FieldSymbols._lastname);
				cFirst = (string)oIMPORT.FIELDGET(FieldSymbols._firstname);
				cMiddle = (string)oIMPORT.FIELDGET(FieldSymbols._middlename);
				cSuffix = (string)oIMPORT.FIELDGET(FieldSymbols._surn_suff);
				cAddr1 = AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._address));
				cAddr2 = Space(0);
				cCity = (string)oIMPORT.FIELDGET(FieldSymbols._city);
				cState = (string)oIMPORT.FIELDGET(FieldSymbols._state);
				cZip = (string)oIMPORT.FIELDGET(FieldSymbols._zip);
				cZip4 = (string)oIMPORT.FIELDGET(FieldSymbols._zip4);
				cCounty = PadL(LTrim(Str2((__Float)((Val((string)oIMPORT.FIELDGET(FieldSymbols._county_st)) + 1) / 2), nCountyLen)), nCountyLen, "0");
				if (!Empty(cZip4))
					cZip = cZip + "-" + cZip4;
				cMAddr1 = StrTran(AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._maddress)), Space(2), Space(1));
				if (cAddr1 != cMAddr1)
				{
					cMAddr2 = Space(0);
					cMCity = AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._mcity));
					cMState = AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._mstate));
					cMZip = AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._mzip));
					cMZip4 = (string)oIMPORT.FIELDGET(FieldSymbols._m_zip4);
					if (!Empty(cMZip4))
						cMZip = cMZip + "-" + cMZip4;
				}
				else
					cMZip = cMState = cMCity = cMAddr2 = cMAddr1 = Space(0);
				cPhone = XFixPhone((string)oIMPORT.FIELDGET(FieldSymbols._phone_num));
				cSex = Upper((string)oIMPORT.FIELDGET(FieldSymbols._sex));
				cCensusT = (string)oIMPORT.FIELDGET(FieldSymbols._census_trk);
				cCensusB = (string)oIMPORT.FIELDGET(FieldSymbols._census_blk);
				cPrecinct = PadL(AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._prec_no1)), 4, "0");
				cPct = cCounty + "-" + cPrecinct;
				dRegDate = SToD((string)oIMPORT.FIELDGET(FieldSymbols._regis_date));
				cParty = (string)oIMPORT.FIELDGET(FieldSymbols._party_code);
				cVoterID = AllTrim((string)oIMPORT.FIELDGET(FieldSymbols._voter_id));
				if (cVoterID == ZipCodes.Functions.GLOcBRNSTATE)
					cVoterID = SubStr2(cVoterID, 3);
				cDob = (string)oIMPORT.FIELDGET(FieldSymbols._birthdate);
				nDistrict = (ushort)Val((string)oIMPORT.FIELDGET(FieldSymbols._cong_dist));
				nSenate = (ushort)Val((string)oIMPORT.FIELDGET(FieldSymbols._st_up_hous));
				nHouse = (ushort)Val((string)oIMPORT.FIELDGET(FieldSymbols._st_lo_hous));
				cHouse = PadL(LTrim((string)oIMPORT.FIELDGET(FieldSymbols._house_num)), 6, " ");
				cDir = (string)oIMPORT.FIELDGET(FieldSymbols._pre_dir);
				cSt = (string)oIMPORT.FIELDGET(FieldSymbols._st_name);
				cType2 = (string)oIMPORT.FIELDGET(FieldSymbols._post_dir);
				cType = (string)oIMPORT.FIELDGET(FieldSymbols._st_suff);
				cApt = LTrim((string)(RTrim((string)oIMPORT.FIELDGET(FieldSymbols._apt_name)) + " " + oIMPORT.FIELDGET(FieldSymbols._apt_num)));

				// The fixed positions read by the party scan line up only when each of these
				// fields is exactly one character wide.
				cVotes = (string)oIMPORT.FIELDGET(FieldSymbols._vtr_gen14);
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri14));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen13));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen12));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_ppp12));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen11));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri11));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen10));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri10));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen09));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri09));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen08));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_ppp08));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen07));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri07));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen06));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri06));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen05));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri05));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen04));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_ppp04));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen03));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_gen02));
				cVotes = (string)(cVotes + oIMPORT.FIELDGET(FieldSymbols._vtr_pri02));

				cPrimary = SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._education), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._comp_own), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._fishing), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._homeowner), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._homeownrnt), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._homemktval), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._income), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._incomesthh), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._wealth), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._networth), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._numlincred), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._mail_ord), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._mrtlstatus), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._ethnic_cod), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._party_mix), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._hoh_flag), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._persons_hh), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._hh_veteran), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._presenchld), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._religinsp), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._religion), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._trail_cnt), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._validflag), 1, 1);
				cPrimary += SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._voter_trlr), 1, 1);
				// Only the table branch advances here; the text branch advances by reading the
				// next line.
				oIMPORT.Skip(1);
			}
			cVotes = Upper(cVotes);
			cPrimary = Upper(cPrimary);
			// A party code that is a substring of "RD" is kept as given. Otherwise it is taken
			// from the primary vote columns: positions 2, 5, 7 … 21 and 24 of cVotes are the PRI
			// and PPP columns, most recent first.
			if (!Instr(cParty, "RD"))
			{
				cZ = SubStr3(cVotes, 2, 1);
				cZ += SubStr3(cVotes, 5, 1);
				cZ += SubStr3(cVotes, 7, 1);
				cZ += SubStr3(cVotes, 9, 1);
				cZ += SubStr3(cVotes, 11, 1);
				cZ += SubStr3(cVotes, 13, 1);
				cZ += SubStr3(cVotes, 15, 1);
				cZ += SubStr3(cVotes, 17, 1);
				cZ += SubStr3(cVotes, 19, 1);
				cZ += SubStr3(cVotes, 21, 1);
				cZ += SubStr3(cVotes, 24, 1);

				// The earliest position wins. For example, cZ = "  D R" gives nDem = 3 and nRep =
				// 5, so the party becomes "D". With neither letter present, cParty keeps its
				// source value.
				nRep = At("R", cZ);
				nDem = At("D", cZ);
				if (nRep > 0 && nDem != 0)
				{
					if (nRep < nDem)
						cParty = "R";
					else
						cParty = "D";
				}
				else
				{
					if (nRep != 0)
						cParty = "R";
					else
					{
						if (nDem != 0)
							cParty = "D";
					}
				}
			}
			if (!Empty(cAddr2))
			{
				if (SLen(cAddr1 + cAddr2) < 34)
				{
					cAddr1 = cAddr1 + Space(1) + cAddr2;
					cAddr2 = Space(0);
				}
			}

			// A 5-character code with no hyphen is split after two characters, e.g. "01234"
			// becomes "01-234".
			if (SLen(cPct) == 5 && !Instr("-", cPct))
				cPct = SubStr3(cPct, 1, 2) + "-" + SubStr2(cPct, 3);
			// A precinct code already in PctFile supplies the stored fpct as the precinct for this
			// row. An unknown code gets a new PctFile row holding this county and precinct.
			if (PctFile.Seek(cPct, false, false))
				cPrecinct = (string)PctFile.FIELDGET(FieldSymbols._fpct);
			else
			{
				PctFile.NoLockAppend();
				PctFile.FIELDPUT(FieldSymbols._prec_code, cPct);
				PctFile.FIELDPUT(FieldSymbols._fcounty, cCounty);
				PctFile.FIELDPUT(FieldSymbols._fpct, cPrecinct);
			}
			// Sex is kept only when it occurs within "MF "; any other value, such as "U", becomes
			// a single space.
			if (!Instr(cSex, "MF "))
				cSex = Space(1);

			// Matching uses the values exactly as read. The optional lowercasing runs afterwards,
			// so it affects only what is stored.
			nAdd = ChangeAdd(oIvMaster, "1", cFirst, cMiddle, cLast, cSuffix, cAddr1, cCity, cState, cZip, cVoterID, WindowCommands.Functions.cLocCode, true, "NAME");
			if (lCllC)
				LowCaseFields(ref WindowCommands.Functions.cPrefix, ref cFirst, ref cMiddle, ref cLast, ref cSuffix, ref cAddr1, ref cAddr2, ref cCity, ref cMAddr1, ref cMAddr2, ref cMCity);
			// nAdd of 0 means no match: a record is appended with the next fano and counted as
			// added. Otherwise the current master record is taken as the match, and its fano
			// becomes the key for the mailing record.
			if (nAdd == 0)
			{
				oIvMaster.NoLockAppend();
				oIvMaster.FIELDPUT(FieldSymbols._fano, ++nAdded);
				oIvMaster.FIELDPUT(FieldSymbols._fedate, dToday);
				ImportCount = nAdded;
				oDCFxAdded.Buffer = Str2(++nAppended, 7);
			}
			else
			{
				ImportCount = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
				oDCFxUpdate.Buffer = Str2(++nUpdate, 7);
			}

			// Name, residence address, street parts and log fields are written only to new
			// records. Matched records keep their existing values for these fields.
			if (nAdd == 0)
			{
				oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
				oIvMaster.FIELDPUT(FieldSymbols._flookup, XMakeName(Space(0), cFirst, cMiddle, cLast, cSuffix, 50, 5));
				oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFirst);
				oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMiddle);
				oIvMaster.FIELDPUT(FieldSymbols._flast, cLast);
				oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSuffix);
				oIvMaster.FIELDPUT(FieldSymbols._fdob, cDob);
				oIvMaster.FIELDPUT(FieldSymbols._fsex, cSex);
				oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAddr1);
				oIvMaster.FIELDPUT(FieldSymbols._faddr2, cAddr2);
				oIvMaster.FIELDPUT(FieldSymbols._fcity, cCity);
				oIvMaster.FIELDPUT(FieldSymbols._fstate, cState);
				oIvMaster.FIELDPUT(FieldSymbols._fzip, cZip);
				oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
				oIvMaster.FIELDPUT(FieldSymbols._fhousenum, cHouse);
				oIvMaster.FIELDPUT(FieldSymbols._fstrdir, cDir);
				oIvMaster.FIELDPUT(FieldSymbols._fstreet, cSt);
				oIvMaster.FIELDPUT(FieldSymbols._fstrpost, cType2);
				oIvMaster.FIELDPUT(FieldSymbols._fstrtype, cType);
				oIvMaster.FIELDPUT(FieldSymbols._fapt, cApt);
				oIvMaster.XReplQ();
				oIvMaster.FIELDPUT(FieldSymbols.Fdt, WindowCommands.Functions.cDATETIME);
				oIvMaster.FIELDPUT(FieldSymbols._flog, "Aristotle");
				oIvMaster.FIELDPUT(FieldSymbols._fudef1, cUdef1);
			}
			// Written for both new and matched records, so phone, party, districts, precinct,
			// voter ID and vote history always reflect the latest import.
			oIvMaster.FIELDPUT(FieldSymbols._ft1, cPhone);
			oIvMaster.FIELDPUT(FieldSymbols._fparty, cParty);
			oIvMaster.FIELDPUT(FieldSymbols._ftract, cCensusT);
			oIvMaster.FIELDPUT(FieldSymbols._fblock, cCensusB);
			oIvMaster.FIELDPUT(FieldSymbols._fregdate, dRegDate);
			oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCounty);
			oIvMaster.FIELDPUT(FieldSymbols._fssn, cVoterID);
			oIvMaster.FIELDPUT(FieldSymbols._fsex, cSex);
			oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPct);
			oIvMaster.FIELDPUT(FieldSymbols._fcong, nDistrict);
			oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
			oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
			oIvMaster.FIELDPUT(FieldSymbols._fupdate, Today());
			oIvMaster.FIELDPUT(FieldSymbols._fpct, cPrecinct);
			// Every "Y" in the vote history is stored as "X".
			oIvMaster.FIELDPUT(FieldSymbols._fvotes, StrTran(cVotes, "Y", "X"));
			oIvMaster.FIELDPUT(FieldSymbols._fpoll, cPrimary);
			// A distinct mailing address flags the master record with "M" and is stored in
			// oIvMastr2 under ImportCount. The second-file record is created on first use,
			// carrying the master fq value.
			if (!Empty(cMAddr1))
			{
				oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
				cQ = (string)oIvMaster.FIELDGET(FieldSymbols._fq);
				if (!oIvMastr2.Seek(ImportCount, false, false))
				{
					oIvMastr2.NoLockAppend();
					oIvMastr2.FIELDPUT(FieldSymbols._fano, ImportCount);
					oIvMastr2.FIELDPUT(FieldSymbols._fq, cQ);
				}
				// note if the mail address is across the county line, put him +/- in Ohio.
				if (Empty(cMState) && __StringCompare(cMZip, "430") > 0 && __StringCompare(cMZip, "459") <= 0)
					cMState = "OH";
				oIvMastr2.FIELDPUT(FieldSymbols._faddr1, cMAddr1);
				oIvMastr2.FIELDPUT(FieldSymbols._faddr2, cMAddr2);
				oIvMastr2.FIELDPUT(FieldSymbols._fcity, cMCity);
				oIvMastr2.FIELDPUT(FieldSymbols._fstate, cMState);
				oIvMastr2.FIELDPUT(FieldSymbols._fzip, cMZip);
				oIvMastr2.XReplDT();
			}
			// Shows the current name as a progress hint; the counter and bar advance once per row.
			HelpText.Buffer = cFirst + cLast;
			nChecked++;
			oDCFxChecked.Buffer = Transform(nChecked, "9,999,999");
			oDCPrintBar.Advance(1);
		}
		lStartPrn = false;
		// Only text input was opened as a raw file handle that must be closed here.
		if (lIsCSV)
			FClose((IntPtr)pIMPORT);

		// Both messages report nChecked, which counts every processed row, added and updated
		// together.
		if (lAbortPrint)
			ZipCodes.Functions.MsgBox("ABORTED.  " + Transform(nChecked, "9,999,999") + " records added.", "Aristotle Import");
		else
			ZipCodes.Functions.MsgBox("FINISHED.  " + Transform(nChecked, "9,999,999") + " records added.", "Aristotle Import");

		return true;
	}
}
