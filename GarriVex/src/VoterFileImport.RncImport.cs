/*
 * Imports voter records into the master table from either a field-based table opened through
 * XUseFile or a file of fixed 380-byte lines, depending on lFiles. For each source record it
 * collects the values, tidies last-name prefixes, gender, phone and county, and optionally recases
 * names and splits long addresses. It appends a numbered master record for every source record
 * with a first or last name. Before the loop it checks the party codes in the CODE-ordered code
 * table and reads the user's caps choice. The loop shares lAbortPrint, lStartPrn, nRecords and the
 * progress controls with the window, and DoEvents lets the user stop between records.
 */
#pragma warning disable 1591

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
	/// Returns true whether the import finished or was aborted; the outcome reaches the user only
	/// through the closing message box.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual RNCImport(params __Usual[] x)
	{
		// Picks the source: false reads named fields through oIMPORT, true reads fixed-width lines
		// through pIMPORT; it starts false here, so the table path runs.
		bool lFiles = false;
		uint nRecLen = 0;
		string y = "";
		// Running record number written to _fano; it continues from the last master record so new
		// numbers follow the existing ones.
		uint nLastACE;
		// Snapshot of the caps checkbox taken before the box is forced on, so the user's setting
		// controls recasing and address splitting.
		bool lPartyName;
		// Loop condition for either source, so the loop body needs no knowledge of which source is
		// open.
		Func<bool> bBlock;
		FileSpec oFile;
		uint nCnt;
		uint nCommaAt;
		string cId = "";
		string cssn = "";
		string cCy = "";
		string cPCT = "";
		ushort nCon, nSD, nLD;
		string cInf = "";
		string cHH = "";
		string cPre = "";
		string cFN = "";
		string cMN = "";
		string cLN = "";
		string cSfx = "";
		string cSex = "";
		string cBirth = "";
		string cAddress = "";
		string cAddr2 = "";
		string cRHNum = "";
		string cRHSfx = "";
		string cRSTPre = "";
		string cRSTName = "";
		string cRSTType = "";
		string cRSTPost = "";
		string cRAPT = "";
		string cRCity = "";
		string cRState = "";
		string cRZip = "";
		string cAreaCode = "";
		string cPhone = "";
		string cPoll = "";
		// cPoll and cWhich are vote-history strings built one character per flag through Num2X,
		// with cPoll also taking four raw characters.
		string cParty = "";
		string cWhich = "";
		__Date dRDate;

		// Must be read before the checkbox is set to true further down, or the user's choice would
		// be lost.
		lPartyName = (bool)oDCCapsCBX.Checked;

		if (!lFiles)
		{
			// The lambda reads oIMPORT only when it is called, so assigning oIMPORT on the next
			// line is early enough.
			bBlock = () => !oIMPORT.EoF;
			oIMPORT = new XUseFile(RTrim(Upper((string)oDCFileNameSLE.Buffer)), " ", false, false, 7);
		}
		else
		{
			// nRecords is the file size divided by the record length, e.g. 76,000 bytes gives 200
			// records for the progress range.
			nRecLen = 380;

			// For a binary file, create a codeblock to check feof()
			bBlock = () => !FEof((IntPtr)pIMPORT);
			pIMPORT = (void*)FOpen2(RTrim((string)oDCFileNameSLE.Buffer), 0); // Default==FO_READ(0)

			// Get the number of records
			oFile = new FileSpec(RTrim((string)oDCFileNameSLE.Buffer));
			nRecords = (uint)(oFile.Size / (__Usual)nRecLen);
		}

		// For the RNC import we need to check the CODE table
		GLOoIVCODES0.SetOrder("CODE");

		// The other seven codes are checked, and the table committed, only when the check for code
		// "1 " returns false.
		if (!XPartyCodeCheck("1 ", "Strong Republican", GLOoIVCODES0))
		{
			XPartyCodeCheck("2 ", "Mostly Republican", GLOoIVCODES0);
			XPartyCodeCheck("3 ", "Independent", GLOoIVCODES0);
			XPartyCodeCheck("4 ", "Mostly Democrat", GLOoIVCODES0);
			XPartyCodeCheck("5 ", "Strong Democrat", GLOoIVCODES0);
			XPartyCodeCheck("6 ", "No Response", GLOoIVCODES0);
			XPartyCodeCheck("7 ", "Lean Republican", GLOoIVCODES0);
			XPartyCodeCheck("8 ", "Lean Democrat", GLOoIVCODES0);
			GLOoIVCODES0.Commit();
		}

		oDCCapsCBX.Checked = true;
		// An empty master starts numbering at 1; otherwise, e.g., a bottom record with _fano 1500
		// makes the first new record 1501.
		if (oIvMaster.RecCount == 0)
		{
			nLastACE = 0;
		}
		else
		{
			oIvMaster.GoBottom();
			nLastACE = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
		}
		nCnt = 0;

		// The bar runs from 1 to nRecords and moves one step per source record, whether or not it
		// is added.
		oDCPrintBar.UnitSize = 1;
		oDCPrintBar.Range32 = new Range(1, nRecords);
		oDCPrintBar.Position = 1;
		oDCPrintBar.Show();
		oDCFxAdded.Show();
		HelpText.Buffer = "Processing " + LTrim(Str2((__Float)nRecords, 7)) + " records in " + RTrim((string)oDCFileNameSLE.Buffer);
		// DoEvents in the loop lets window handlers set lAbortPrint; the flag is tested before the
		// next record is read.
		lStartPrn = true;
		lAbortPrint = false;
		while (bBlock())
		{
			DoEvents();

			if (lAbortPrint)
			{
				break;
			}

			if (lFiles)
			{
				y = FReadLine2((IntPtr)pIMPORT, nRecLen);
				cId = SubStr3(y, 1, 10); // "ID"
				cssn = SubStr3(y, 14, 10); // "VANID"
				// County is (raw + 1) / 2 of the three-digit code, so raw 1, 3 and 5 become 1, 2
				// and 3.
				cCy = LTrim(Str2((__Float)((Val(SubStr3(y, 24, 3)) + 1) / 2), (uint)nCntyLen));
				cPCT = SubStr3(y, 27, 10); // "PCT"
				nCon = (ushort)Val(SubStr3(y, 37, 2)); // "CON"
				nSD = (ushort)Val(SubStr3(y, 39, 3)); // "SENATOR STATE"
				nLD = (ushort)Val(SubStr3(y, 42, 3)); // "REP STATE"
				// Packs the ID, the raw three-digit county, four characters from offset 45 and
				// five from offset 58 into one info string.
				cInf = cId + SubStr3(y, 24, 3) + SubStr3(y, 45, 4) + SubStr3(y, 58, 5); // "CID", "CYNUM", "RGNUM", "DSTNUM"
				cHH = SubStr3(y, 49, 9); // "HHID"
				cPre = SubStr3(y, 63, 4); // "NAMESUFFIX"
				cFN = SubStr3(y, 67, 15); // "STREETNUMBER", "STREETPREFIX", "STREETNAME", "STREETTYPE"
				cMN = SubStr3(y, 82, 15); // "STREETDIVIDER"
				cLN = SubStr3(y, 97, 25); // "SECNUM", "SECTYPE"
				cSfx = SubStr3(y, 122, 4); // "STATE"
				cSex = SubStr3(y, 126, 1); // "GENDER"
				cBirth = SubStr3(y, 127, 8); // "BIRTHDATE"
				cAddress = RTrim(SubStr3(y, 246, 57)); // "RESIDENTIAL ADDRESS"
				cRHNum = SubStr3(y, 189, 10); // "RESIDENTIAL HOUSE NUMBER"
				cRHSfx = SubStr3(y, 199, 3); // "RESIDENTIAL HOUSE NUMBER SUFFIX"
				cRSTPre = SubStr3(y, 202, 2); // "RESIDENTIAL STREET NAME PREFIX"
				cRSTName = SubStr3(y, 204, 28); // "RESIDENTIAL STREET NAME"
				cRSTType = SubStr3(y, 232, 4); // "RESIDENTIAL STREET NAME TYPE"
				cRSTPost = SubStr3(y, 236, 2); // "RESIDENTIAL STREET NAME POST DIRECTION"
				cRAPT = SubStr3(y, 238, 8); // "RESIDENTIAL APARTMENT NUMBER"
				cRCity = SubStr3(y, 303, 20); // "RESIDENTIAL CITY"
				cRState = SubStr3(y, 323, 2); // "RESIDENTIAL STATE CODE"
				cRZip = SubStr3(y, 325, 5); // "RESIDENTIAL ZIP CODE"
				cAreaCode = SubStr3(y, 330, 3); // "RESIDENTIAL AREA CODE"
				cPhone = SubStr3(y, 333, 7); // "RESIDENTIAL NUMBER"
				// Each vote-history position is a single digit turned into one character, so cPoll
				// and cWhich keep a fixed position per flag.
				cPoll = (string)Num2X(Val(SubStr3(y, 365, 1))); // "VH96P"
				cPoll += (string)Num2X(Val(SubStr3(y, 366, 1))); // "VH96PP"
				cPoll += (string)Num2X(Val(SubStr3(y, 367, 1))); // "VH94G"
				cPoll += (string)Num2X(Val(SubStr3(y, 368, 1))); // "VH94P"
				cPoll += SubStr3(y, 340, 4); // "VH94TRC" is a 4-character string, "VH92TRC2", "VH92SR01", "VH92SR02", "VH92SR25"
				cParty = SubStr3(y, 344, 1); // "PARTY"
				dRDate = SToD(SubStr3(y, 345, 8)); // "REGDATE"
				cWhich = (string)Num2X(Val(SubStr3(y, 353, 1))); // "VH02M"
				cWhich += (string)Num2X(Val(SubStr3(y, 354, 1))); // "VH02S"
				cWhich += (string)Num2X(Val(SubStr3(y, 355, 1))); // "VH01M"
				cWhich += (string)Num2X(Val(SubStr3(y, 356, 1))); // "VH0ISL"
				cWhich += (string)Num2X(Val(SubStr3(y, 357, 1))); // "VH00G"
				cWhich += (string)Num2X(Val(SubStr3(y, 358, 1))); // "VH00P"
				cWhich += (string)Num2X(Val(SubStr3(y, 359, 1))); // "VH00P"
				cWhich += (string)Num2X(Val(SubStr3(y, 360, 1))); // "VH00M"
				cWhich += (string)Num2X(Val(SubStr3(y, 361, 1))); // "VH00S"
				cWhich += (string)Num2X(Val(SubStr3(y, 362, 1))); // "VH98G"
				cWhich += (string)Num2X(Val(SubStr3(y, 363, 1))); // "VH98P"
				cWhich += (string)Num2X(Val(SubStr3(y, 364, 1))); // "VH96P"
				// When the ten characters at offset 14 are blank, the value at offset 369 is used
				// instead.
				if (Empty(cssn))
				{
					cssn = SubStr3(y, 369, 10); // "SSN"
				}
			}
			else
			{
				cId = LTrim(Str2((__Float)oIMPORT.FIELDGET(FieldSymbols._id), 10)); // "ID"
				// SubStr2 from position 4 keeps the voter ID from its fourth character onward.
				cssn = SubStr2((string)oIMPORT.FIELDGET(FieldSymbols._voterid), 4); // "VOTER_ID"
				cCy = LTrim(Str2((__Float)((oIMPORT.FIELDGET(FieldSymbols._cy) + 1) / 2), (uint)nCntyLen)); // "COUNTY"
				cPCT = (string)oIMPORT.FIELDGET(FieldSymbols._pr); // "PRECINCT"
				nCon = (ushort)oIMPORT.FIELDGET(FieldSymbols._cd_new); // "CD_NEW"
				nSD = (ushort)oIMPORT.FIELDGET(FieldSymbols._sd_new); // "SD_NEW"
				nLD = (ushort)oIMPORT.FIELDGET(FieldSymbols._ld_new); // "LD_NEW"
				// Builds ID, county zero-padded to three digits (7 gives "007"), four spaces, then
				// hrseq, iih and htseq at widths 1, 2 and 2.
				cInf = cId + PadL(Str2((__Float)oIMPORT.FIELDGET(FieldSymbols._cy), 3), 3, "0") + Space(4) + Str2((__Float)oIMPORT.FIELDGET(FieldSymbols._hrseq), 1) +
					Str2((__Float)oIMPORT.FIELDGET(FieldSymbols._iih), 2) + Str2((__Float)oIMPORT.FIELDGET(FieldSymbols._htseq), 2); // CID, CY, RANGE, DISTRICT
				cHH = LTrim(Str2((__Float)oIMPORT.FIELDGET(FieldSymbols._hhseq), 9)); // hHID
				cPre = (string)oIMPORT.FIELDGET(FieldSymbols._pfx); // "NAMEPREFIX", no field in old CIs
				cFN = (string)oIMPORT.FIELDGET(FieldSymbols._fn); // "FIRSTNAME"
				cMN = (string)oIMPORT.FIELDGET(FieldSymbols._mn); //"MIDDLENAME"
				cLN = (string)oIMPORT.FIELDGET(FieldSymbols._ln); //"LASTNAME"
				cSfx = (string)oIMPORT.FIELDGET(FieldSymbols._sfx); // "NAMESUFFIX"
				cSex = (string)oIMPORT.FIELDGET(FieldSymbols._sex); //"GENDER"
				cBirth = (string)oIMPORT.FIELDGET(FieldSymbols._bdate); //"BIRTHDATE"
				cAddress = RTrim((string)oIMPORT.FIELDGET(FieldSymbols._raddress)); //"RESIDENTIAL_ADDRESS"
				cRHNum = (string)oIMPORT.FIELDGET(FieldSymbols._rhnum); //"RESIDENTIAL_HOUSE_NUMBER"
				cRHSfx = (string)oIMPORT.FIELDGET(FieldSymbols._rhsfx); //"RESIDENTIAL_HOUSE NUMBER SUFFIX"
				cRSTPre = (string)oIMPORT.FIELDGET(FieldSymbols._rstpre); //"RESIDENTIAL_STREET_PREFIX"
				cRSTName = (string)oIMPORT.FIELDGET(FieldSymbols._rstname); //"RESIDENTIAL_STREET_NAME"
				cRSTType = (string)oIMPORT.FIELDGET(FieldSymbols._rsttype); //"RESIDENTIAL_STREET_TYPE"
				cRSTPost = (string)oIMPORT.FIELDGET(FieldSymbols._rstpost); //"RESIDENTIAL_STREET_POST_DIRECTION"
				cRAPT = (string)oIMPORT.FIELDGET(FieldSymbols._rapt); //"RESIDENTIAL_APARTMENT_NUMBER"
				cRCity = (string)oIMPORT.FIELDGET(FieldSymbols._rcity); //"RESIDENTIAL_CITY"
				cRState = (string)oIMPORT.FIELDGET(FieldSymbols._rsta); //"RESIDENTIAL_ADDRESS_STATE"
				cRZip = (string)oIMPORT.FIELDGET(FieldSymbols._rzip5); //"RESIDENTIAL_ADDRESS_ZIP5"
				cAreaCode = (string)oIMPORT.FIELDGET(FieldSymbols._tac); //"TELEPHONE_AREA_CODE"
				cPhone = (string)oIMPORT.FIELDGET(FieldSymbols._tel); //"TELEPHONE_NUMBER"
				cPoll = (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh96p)); //"VH96P"
				cPoll += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh96pp)); //"VH96PP"
				cPoll += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh94g)); //"VH94G"
				cPoll += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh94p)); //"VH94P"
				// Appends the TRC and three SR fields as they are stored, after the four converted
				// vote flags.
				cPoll = (string)((__Usual)cPoll + oIMPORT.FIELDGET(FieldSymbols._trc) + oIMPORT.FIELDGET(FieldSymbols._sr01) + oIMPORT.FIELDGET(FieldSymbols._sr02) + oIMPORT.FIELDGET(FieldSymbols._sr25)); // "TRC" == "VH96TRC"+"VH92TRC2"; "SR01" == "VH92SR01";
																		// "SR02" == "VH92SR02"; "VH92SR25"
				cParty = (string)oIMPORT.FIELDGET(FieldSymbols._party); //"PARTY"
				dRDate = SToD((string)oIMPORT.FIELDGET(FieldSymbols._rdate)); // "REGDATE"
				cWhich = (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh02m)); //"VH02M"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh02s)); //"VH02S"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh01m)); //"VH01M"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh01s)); //"VH0ISL"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh00g)); //"VH00G"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh00p)); //"VH00P"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh00pp)); //"VH00P"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh00m)); //"VH00M"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh00s)); //"VH00S"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh98g)); //"VH98G"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh98p)); //"VH98P"
				cWhich += (string)Num2X(oIMPORT.FIELDGET(FieldSymbols._vh96g)); //"VH96P"
				if (Empty(cssn))
				{
					cssn = (string)oIMPORT.FIELDGET(FieldSymbols._voterid1);
				}
				// Skip comes after every field is read so all values belong to the same record and
				// the EoF test sees the move.
				oIMPORT.Skip(1);
			}

			// Uses the runtime's string equality, which with exact comparison off matches a
			// prefix; "MC DONALD" becomes "McDONALD".
			if (__StringEquals(cLN, "MC "))
			{
				cLN = "Mc" + SubStr2(cLN, 4);
			}
			// Same prefix handling for "O ", e.g. "O NEIL" becomes "O'NEIL".
			if (__StringEquals(cLN, "O "))
			{
				cLN = "O'" + SubStr2(cLN, 3);
			}

			// Keeps gender values found in "MF " and blanks anything else.
			if (!Instr(cSex, "MF ")) // If something ELSE
			{
				cSex = Space(1);
			}
			// Cleared for each record because only the long-address split below fills it.
			cAddr2 = Space(0);
			// A seven-digit number "5551234" with area "312" becomes "(312)555-1234"; a blank area
			// gives five spaces before "555-1234", and any other length blanks the phone.
			if (Len(AllTrim(cPhone)) == 7)
			{
				cPhone = SubStr3(cPhone, 1, 3) + "-" + SubStr2(cPhone, 4);
				cAreaCode = Empty(cAreaCode) ? Space(5) : "(" + cAreaCode + ")";
				cPhone = cAreaCode + cPhone;
			}
			else
			{
				cPhone = Space(0);
			}

			// Last fallback so _fssn gets the source ID when both voter-ID sources are blank.
			if (Empty(cssn))
			{
				cssn = cId;
			}
			// Zero-pads the county to nCntyLen, e.g. "3" with length 3 becomes "003".
			cCy = PadL(cCy, nCntyLen, "0");

			if (lPartyName)
			{
				if (!Empty(cPre))
				{
					// Keeps the first letter and lowercases the rest, e.g. "MRS " becomes "Mrs ".
					cPre = SubStr3(cPre, 1, 1) + Lower(SubStr2(cPre, 2));
				}
				cFN = LowFld(cFN);
				cMN = LowFld(cMN);
				cLN = LowFld(cLN);
				if (!Empty(cSfx))
				{
					if (__StringEquals(cSfx, "JR") || __StringEquals(cSfx, "SR"))
					{
						cSfx = SubStr3(cSfx, 1, 1) + Lower(SubStr2(cSfx, 2));
					}
				}
				// An address over 34 characters is split at its last comma: "APT 12, 1400 NORTH
				// WASHINGTON BLVD" puts "APT 12" in cAddr2 and the rest in cAddress; with no comma
				// it goes to XReduce with 34.
				if (SLen(cAddress) > 34)
				{
					nCommaAt = RAt(",", cAddress);
					if (nCommaAt != 0)
					{
						cAddr2 = SubStr3(cAddress, 1, nCommaAt - 1);
						cAddress = LTrim(SubStr2(cAddress, nCommaAt + 1));
					}
					else
					{
						cAddress = XReduce(cAddress, 34, true, false);
					}
				}
				cAddress = LowFld(cAddress);
				if (!Empty(cAddr2))
				{
					cAddr2 = LowFld(cAddr2);
				}
				cRCity = RTrim(LowFld(cRCity));
			}

			// Records with neither first nor last name are skipped but still advance the progress
			// bar.
			if (!Empty(cFN + cLN))
			{
				// The number is bumped only after a successful append path, so added records get
				// consecutive _fano values.
				oIvMaster.NoLockAppend();
				nLastACE++;
				oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
				oIvMaster.FIELDPUT(FieldSymbols._fano, nLastACE);
				oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCy);
				oIvMaster.FIELDPUT(FieldSymbols._fssn, cssn);
				oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPCT);
				oIvMaster.FIELDPUT(FieldSymbols._fcong, nCon);
				oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSD);
				oIvMaster.FIELDPUT(FieldSymbols._fhouse, nLD);
				oIvMaster.FIELDPUT(FieldSymbols._fidinfo, cInf);
				oIvMaster.FIELDPUT(FieldSymbols._fhousehold, cHH);
				// The lookup name is composed by XMakeName from the five name parts with 50 and 5
				// passed as given.
				oIvMaster.FIELDPUT(FieldSymbols._flookup, XMakeName(cPre, cFN, cMN, cLN, cSfx, 50, 5));
				oIvMaster.FIELDPUT(FieldSymbols._fpref, cPre);
				oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFN);
				oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMN);
				oIvMaster.FIELDPUT(FieldSymbols._flast, cLN);
				oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSfx);
				oIvMaster.FIELDPUT(FieldSymbols._fdob, cBirth);
				oIvMaster.FIELDPUT(FieldSymbols._fsex, cSex);
				oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAddress);
				oIvMaster.FIELDPUT(FieldSymbols._faddr2, cAddr2);
				oIvMaster.FIELDPUT(FieldSymbols._fcity, cRCity);
				oIvMaster.FIELDPUT(FieldSymbols._fstate, cRState);
				oIvMaster.FIELDPUT(FieldSymbols._fzip, cRZip);
				oIvMaster.FIELDPUT(FieldSymbols._ft1, cPhone);
				oIvMaster.FIELDPUT(FieldSymbols._fvotes, cWhich);
				oIvMaster.FIELDPUT(FieldSymbols._fpoll, cPoll);
				oIvMaster.FIELDPUT(FieldSymbols._fparty, cParty);
				oIvMaster.FIELDPUT(FieldSymbols._fregdate, dRDate);
				// Entry and update dates are both set to today for a new record.
				oIvMaster.FIELDPUT(FieldSymbols._fedate, Today());
				oIvMaster.FIELDPUT(FieldSymbols._fupdate, Today());
				oIvMaster.FIELDPUT(FieldSymbols._fvotes, cWhich);

				oIvMaster.FIELDPUT(FieldSymbols._fhousenum, cRHNum);
				oIvMaster.FIELDPUT(FieldSymbols._fhsuffix, cRHSfx);
				oIvMaster.FIELDPUT(FieldSymbols._fstrdir, cRSTPre);
				oIvMaster.FIELDPUT(FieldSymbols._fstreet, cRSTName);
				oIvMaster.FIELDPUT(FieldSymbols._fstrtype, cRSTType);
				oIvMaster.FIELDPUT(FieldSymbols._fstrpost, cRSTPost);
				oIvMaster.FIELDPUT(FieldSymbols._fapt, cRAPT);
				oIvMaster.XReplQ();
				// Stamps the record with cDATETIME and the source tag "RNC".
				oIvMaster.FIELDPUT(FieldSymbols.Fdt, cDATETIME);
				oIvMaster.FIELDPUT(FieldSymbols._flog, "RNC");
				// nCnt counts only added records and is shown with separators, e.g. 12345 as
				// "12,345".
				oDCFxAdded.Buffer = Transform((__Float)(++nCnt), "9,999,999");
			}
			oDCPrintBar.Advance(1);
		}
		lStartPrn = false;
		// Only the binary handle is closed here.
		if (lFiles)
		{
			FClose((IntPtr)pIMPORT);
		}
		oDCPrintBar.Hide();
		oDCFxAdded.Hide();
		// Both messages report the same added count; only the leading word tells abort from
		// finish.
		if (lAbortPrint)
		{
			ZipCodes.Functions.MsgBox("ABORTED.  " + Transform((__Float)nCnt, "9,999,999") + " records added.", "RNC Voter File Import");
		}
		else
		{
			ZipCodes.Functions.MsgBox("FINISHED.  " + Transform((__Float)nCnt, "9,999,999") + " records added.", "RNC Voter File Import");
		}
		return true;
	}
}
