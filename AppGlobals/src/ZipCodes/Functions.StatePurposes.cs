/*
 * Maps free-text expenditure descriptions to state-specific purpose codes, and computes amounts
 * from an order file in which related records share a transaction number. Each purpose function
 * uppercases the description and runs an ordered chain of substring tests, so the first keyword
 * that matches decides the code and a fallback code covers everything else. H4Select and
 * XCheckReattrib read the current record of an open file and switch it to the "TRANS" order to
 * visit records with the same transaction number. They then restore the previous order and record,
 * so a caller looping over the file keeps its place. XCandInfoArr splits a fixed-width candidate
 * string into fields, and XCheckCandInfo shows message boxes for suspicious federal candidate IDs.
 */
using XSharp;
using XSharp.RDD.Enums;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{
		/// <summary>
		/// Returns the amount the current oEopnKsh record contributes, or 0 when it fails a filter.
		/// The branch must match GLOnBRANCHNO, the date must fall within dDate1 to dDate2
		/// inclusive, and the category must be "21A ". For a "P" record, the amount is reduced by
		/// the shares of its same-transaction "21A " counterparts. The file's order and record are
		/// put back before the amount is returned, so the function can be called from inside a scan
		/// of oEopnKsh.
		/// </summary>
		public static __Float H4Select(__Date dDate1, __Date dDate2, XUseFile oEopnKsh, XUseFile oComKsh, __Array aActivity, __Array aFedShare)
		{
			__Array aStateFed;
			__Float fITmpAmt;

			string cIndex = "";
			bool lSel;

			uint nRecNo;
			uint nTransNo;

			// These tests use the runtime's inexact comparisons through __InexactEquals and
			// __InexactNotEquals, not exact string equality.
			if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FieldNames._fbranch), GLOnBRANCHNO))
			{
				return 0;
			}

			if ((__Date)oEopnKsh.FIELDGET(FieldNames._odate) < dDate1 ||
					(__Date)oEopnKsh.FIELDGET(FieldNames._odate) > dDate2)
			{
				return 0;
			}

			if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FieldNames.OrderCategory), "21A "))
			{
				return 0;
			}

			//not jc
			if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FieldNames._ochild), "X"))
			{
				//Own compliance charges
				if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FieldNames._otype), "M "))
				{
					return 0;
				}

				//Are there corresponding category 21A charges?
				lSel = false;
				// The record number and active order name are saved so the lookup below can switch
				// to "TRANS" and then return the caller to the same record.
				nRecNo = (uint)oEopnKsh.RecNo;
				nTransNo = (uint)oEopnKsh.FIELDGET(FieldNames._otrans);

				cIndex = (string)oEopnKsh.OrderInfo((int)DbOrder_Info.DBOI_NAME);
				oEopnKsh.SetOrder("TRANS");

				// The seek key is the transaction number formatted by Str2 to seven characters,
				// followed by "P". The record counts only if that seek hits a record dated on or
				// before dDate2.
				if ((bool)oEopnKsh.Seek(Str2((__Float)nTransNo, 7) + "P", false, false))
				{
					if ((__Date)oEopnKsh.FIELDGET(FieldNames._odate) <= dDate2)
					{
						lSel = true;
					}
				}

				// The saved order is restored before GoTo, so the caller ends up on its original
				// record under its original index.
				oEopnKsh.SetOrder(cIndex);
				oEopnKsh.GoTo(nRecNo);

				if (!lSel)
				{
					return 0;
				}
			}
			//might be jc
			else
			{
				// A record whose child flag is not "X" is kept only if _occi is non-empty or its
				// type is "IK".
				if (Empty(oEopnKsh.FIELDGET(FieldNames._occi)) &&
						__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FieldNames._otype), "IK"))
				{
					return 0;
				}
			}

			fITmpAmt = (__Float)oEopnKsh.FIELDGET(FieldNames.OrderAmount);

			//counterpart charges (specific cases zeroed)
			if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FieldNames._ochild), "P"))
			{
				nRecNo = (uint)oEopnKsh.RecNo;
				nTransNo = (uint)oEopnKsh.FIELDGET(FieldNames._otrans);

				cIndex = (string)oEopnKsh.OrderInfo((int)DbOrder_Info.DBOI_NAME);
				oEopnKsh.SetOrder("TRANS");

				// Steps past the current record. The loop then reads the following records in
				// "TRANS" order while they carry the same transaction number, stopping at the
				// first different number or at end of file.
				oEopnKsh.Skip(1);

				while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FieldNames._otrans), nTransNo) && // same num
						!(bool)oEopnKsh.EoF)
				{
					if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FieldNames.OrderCategory), "21A "))
					{
						// The first two elements returned by XStateFed are subtracted for each
						// "21A " counterpart in turn. For example, an amount of 100 with one
						// counterpart whose shares come back as 30 and 20 leaves 50.
						aStateFed = XStateFed((__Float)oEopnKsh.FIELDGET(FieldNames.OrderAmount), dDate1,
							aFedShare, oEopnKsh, oComKsh, Space(0));

						//federal and state share amounts deducted from EOPN
						fITmpAmt = (__Float)((__Usual)fITmpAmt - aStateFed[0] - aStateFed[1]);
					}

					oEopnKsh.Skip(1);
				}

				oEopnKsh.SetOrder(cIndex);
				oEopnKsh.GoTo(nRecNo);
			}

			return fITmpAmt;
		}

		/// <summary>
		/// Returns a one-letter code by testing keywords against the uppercased description in a
		/// fixed order, so the first matching branch wins. "GAS HEATER" gives "A" because the
		/// travel keywords are tested before anything else. Any substring match counts, so short
		/// keywords such as "GAS" or "TV" also match inside longer words. A description matching
		/// nothing gets "G", the same code as "OPERATION".
		/// </summary>
		public static string IDPurpose(string cDesc)
		{
			string cRet = Space(1);	//purpose

			cDesc = Upper(cDesc);

			if (Instr("TRAVEL", cDesc) || Instr("AIRFARE", cDesc) ||
					Instr("FUEL", cDesc) ||
					Instr("MILEAGE", cDesc) || Instr("GAS", cDesc) ||
					Instr("HOTEL", cDesc) || Instr("MOTEL", cDesc) ||
					Instr("LODGING", cDesc))
			{
				cRet = "A";
			}
			else if (Instr("BROADCAST", cDesc) || Instr("RADIO", cDesc) ||
					Instr("TV", cDesc) || Instr("INTERNET", cDesc))
			{
				cRet = "B";
			}
			else if (Instr("CONTRIBUTION", cDesc) || Instr("", cDesc))
			{
				cRet = "C";
			}
			else if (Instr("DONATION", cDesc) || Instr("GIFT", cDesc))
			{
				cRet = "D";
			}
			else if (Instr("EVENT", cDesc))
			{
				cRet = "E";
			}
			else if (Instr("FOOD", cDesc) || Instr("REFRESHMENT", cDesc) ||
					Instr("CATERING", cDesc))
			{
				cRet = "F";
			}
			else if (Instr("OPERATION", cDesc))
			{
				cRet = "G";
			}
			else if (Instr("LITERATURE", cDesc) || Instr("BROCHURE", cDesc) ||
					Instr("PRINTING", cDesc))
			{
				cRet = "L";
			}
			else if (Instr("MANAGEMENT", cDesc) || Instr("CONSULTING", cDesc) ||
					Instr("SERVICES", cDesc))
			{
				cRet = "M";
			}
			else if (Instr("NEWSPAPER", cDesc))
			{
				cRet = "N";
			}
			else if (Instr("SIGNS", cDesc) || Instr("BUTTONS", cDesc))
			{
				cRet = "O";
			}
			else if (Instr("POSTAGE", cDesc))
			{
				cRet = "P";
			}
			else if (Instr("SURVEY", cDesc) || Instr("RESEARCH", cDesc) ||
					Instr("POLL", cDesc))
			{
				cRet = "S";
			}
			else if (Instr("TICKET", cDesc))
			{
				cRet = "T";
			}
			else if (Instr("UTILITIES", cDesc) || Instr("ELECTRIC", cDesc) ||
					Instr("WATER", cDesc))
			{
				cRet = "U";
			}
			else if (Instr("WAGES", cDesc) || Instr("PAYROLL", cDesc) ||
					Instr("SALAR", cDesc) || Instr("BENEFIT", cDesc) ||
					Instr("BONUS", cDesc))
			{
				cRet = "W";
			}
			else if (Instr("PETITION", cDesc))
			{
				cRet = "Y";
			}
			else if (Instr("ADVERTISING", cDesc) || Instr("PRODUCTION", cDesc))
			{
				cRet = "Z";
			}
			else	//The purpose of the expenditure was encoded as G001 operating expenditures.
			{
				cRet = "G";
			}

			return cRet;
		}

		/// <summary>
		/// Returns a code of up to five letters from a chain of tests on the uppercased
		/// description. The first branch whose test succeeds decides the code, and "OT" is returned
		/// when none succeeds.
		/// </summary>
		public static string MDPurpose(string cDesc)
		{
			string cRet = "";	//purpose

			cDesc = Upper(cDesc);

			if (Instr("", cDesc))
			{
				cRet = "BC";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CC";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CD";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CEC";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CEG";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CEM";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CETRV";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CGEN";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CMED";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CPKG";
			}
			else if (Instr("", cDesc))
			{
				cRet = "CTC";
			}
			else if (Instr("", cDesc))
			{
				cRet = "DCONV";
			}
			else if (Instr("", cDesc))
			{
				cRet = "EFB";
			}
			else if (Instr("", cDesc))
			{
				cRet = "FA";
			}
			else if (Instr("", cDesc))
			{
				cRet = "FE";
			}
			else if (Instr("", cDesc))
			{
				cRet = "FEX";
			}
			else if (Instr("", cDesc))
			{
				cRet = "FFB";
			}
			else if (Instr("", cDesc))
			{
				cRet = "FHR";
			}
			else if (Instr("", cDesc))
			{
				cRet = "GIFT";
			}
			else if (Instr("", cDesc))
			{
				cRet = "ITHW";
			}
			else if (Instr("", cDesc))
			{
				cRet = "ITMNT";
			}
			else if (Instr("", cDesc))
			{
				cRet = "ITSW";
			}
			else if (Instr("", cDesc))
			{
				cRet = "ITX";
			}
			else if (Instr("", cDesc))
			{
				cRet = "LCPLS";
			}
			else if (Instr("", cDesc))
			{
				cRet = "LFCA";
			}
			else if (Instr("", cDesc))
			{
				cRet = "LFCF";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDBA";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDBB";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDGD";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDN";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDO";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDPH";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDR";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDTV";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEDVD";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MEET";
			}
			else if (Instr("", cDesc))
			{
				cRet = "ML";
			}
			else if (Instr("", cDesc))
			{
				cRet = "MSERV";
			}
			else if (Instr("", cDesc))
			{
				cRet = "OF";
			}
			else if (Instr("", cDesc))
			{
				cRet = "OMNT";
			}
			else if (Instr("", cDesc))
			{
				cRet = "OR";
			}
			else if (Instr("", cDesc))
			{
				cRet = "OS";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PACT";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PAY";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PB";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PCP";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PHB";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PM";
			}
			else if (Instr("", cDesc))
			{
				cRet = "POST";
			}
			else if (Instr("", cDesc))
			{
				cRet = "PYS";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STEB";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STG";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STIN";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STL";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STM";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STPK";
			}
			else if (Instr("", cDesc))
			{
				cRet = "STRV";
			}
			else if (Instr("", cDesc))
			{
				cRet = "SVP";
			}
			else if (Instr("", cDesc))
			{
				cRet = "UTILE";
			}
			else if (Instr("", cDesc))
			{
				cRet = "UTILG";
			}
			else if (Instr("", cDesc))
			{
				cRet = "UTILI";
			}
			else if (Instr("", cDesc))
			{
				cRet = "UTILP";
			}
			else if (Instr("", cDesc))
			{
				cRet = "UTILW";
			}
			else if (Instr("", cDesc))
			{
				cRet = "VM";
			}
			else if (Instr("", cDesc))
			{
				cRet = "WCM";
			}
			else if (Instr("", cDesc))
			{
				cRet = "WCS";
			}
			else if (Instr("", cDesc))
			{
				cRet = "WET";
			}
			else
			{
				cRet = "OT";
			}

			return cRet;
		}

		/// <summary>
		/// Returns a five-character code, with "MAIL" tested first, so any description containing
		/// it gets "CMAIL" even if it names other keywords. The office keywords and the computer
		/// keywords both yield "OFFCE". A description matching nothing yields "OTHER".
		/// </summary>
		public static string NYPurpose(string cDesc)
		{
			string cRet = Space(1);	//purpose

			cDesc = Upper(cDesc);

			if (Instr("MAIL", cDesc))
			{
				cRet = "CMAIL";
			}
			else if (Instr("CONSULT", cDesc))
			{
				cRet = "CONSL";
			}
			else if (Instr("CONSTITUENT", cDesc))
			{
				cRet = "CONSV";
			}
			else if (Instr("CONTRIBUTION", cDesc))
			{
				cRet = "CNTRB ";
			}
			else if (Instr("FUND-RAIS", cDesc) || Instr("FUNDRAIS", cDesc)
					|| Instr("FOOD", cDesc) || Instr("DECORAT", cDesc))
			{
				cRet = "FUNDR";
			}
			else if (Instr("SIGNS", cDesc))
			{
				cRet = "LWNSN";
			}
			else if (Instr("LITERATURE", cDesc))
			{
				cRet = "LITER";
			}
			else if (Instr("OFFICE", cDesc) || Instr("PHONE", cDesc) ||
				Instr("VOLUNTEER", cDesc) || Instr("GAS", cDesc) ||
				Instr("TRAVEL", cDesc) || Instr("AIR FARE", cDesc))
			{
				cRet = "OFFCE";
			}
			else if (Instr("COMPUTER", cDesc) || Instr("SOFTWARE", cDesc) ||
					Instr("INTERNET", cDesc))
			{
				cRet = "OFFCE";
			}
			else if (Instr("PETITION", cDesc))
			{
				cRet = "PETIT";
			}
			else if (Instr("BANK", cDesc))
			{
				cRet = "BKFEE";
			}
			else if (Instr("POLL", cDesc) || Instr("SURVEY", cDesc))
			{
				cRet = "POLLS";
			}
			else if (Instr("POSTAL", cDesc) || Instr("POSTAGE", cDesc))
			{
				cRet = "POSTA";
			}
			else if (Instr("PRINT", cDesc))
			{
				cRet = "PRINT";
			}
			else if (Instr("PROFESSIONAL", cDesc))
			{
				cRet = "PROFL";
			}
			else if (Instr("RADIO", cDesc))
			{
				cRet = "RADIO";
			}
			else if (Instr("REIMBURS", cDesc))
			{
				// "REMB " and "INT  " carry trailing spaces, padding them to five characters like
				// the other codes.
				cRet = "REMB ";
			}
			else if (Instr("LEASE", cDesc) || Instr("RENT", cDesc))
			{
				cRet = "RENTO";
			}
			else if (Instr("TELEVISION", cDesc) || Instr("TV", cDesc))
			{
				cRet = "TVADS";
			}
			else if (Instr("VOTER", cDesc))
			{
				cRet = "VOTER";
			}
			else if (Instr("WAGE", cDesc) || Instr("SALARY", cDesc) ||
					Instr("WITHOLDING", cDesc) || Instr("WITHHOLDING", cDesc) ||
					Instr("PAYROLL", cDesc))
			{
				cRet = "WAGES";
			}
			else if (Instr("INTEREST", cDesc))
			{
				cRet = "INT  ";
			}
			else	//Nature of transaction does not match (1) - (16).
			{
				cRet = "OTHER";
			}

			return cRet;
		}

		public static string ORPurpose(string cCat, string cDesc)
		{
			string cRet = Space(1);	//purpose

			cDesc = Upper(cDesc);

			return cRet;
		}

		/// <summary>
		/// Returns a two-digit code from "01" to "19" for the first keyword found in the uppercased
		/// description, with "19" when nothing matches.
		/// </summary>
		public static string TXPurpose(string cDesc)
		{
			string cRet = Space(1);	//purpose

			cDesc = Upper(cDesc);

			if (Instr("ADVERTISING", cDesc) || Instr("PRODUCTION", cDesc))
			{
				cRet = "01";
			}
			else if (Instr("ACCOUNTING", cDesc) || Instr("BANKING", cDesc)
				|| Instr("BOOKKEEPING", cDesc))
			{
				cRet = "02";
			}
			else if (Instr("CONSULTING", cDesc))
			{
				cRet = "03";
			}
			else if (Instr("EVENT", cDesc))
			{
				cRet = "04";
			}
			else if (Instr("FEES", cDesc))
			{
				cRet = "05";
			}
			else if (Instr("GIFT", cDesc) || Instr("AWARDS", cDesc)
				|| Instr("MEMORIALS", cDesc))
			{
				cRet = "06";
			}
			else if (Instr("LEGAL", cDesc))
			{
				cRet = "07";
			}
			else if (Instr("FOOD", cDesc) || Instr("BEVERAGE", cDesc))
			{
				cRet = "08";
			}
			else if (Instr("POLLING", cDesc))
			{
				cRet = "09";
			}
			else if (Instr("PRINTING", cDesc))
			{
				cRet = "10";
			}
			else if (Instr("SALARIES", cDesc) || Instr("WAGES", cDesc) ||
					Instr("CONTRACT LABOR", cDesc))
			{
				cRet = "11";
			}
			else if (Instr("SOLICITATION", cDesc) || Instr("FUNDRAISING", cDesc))
			{
				cRet = "12";
			}
			else if (Instr("OUTSIDE TRAVEL", cDesc))
			{
				// "OUTSIDE TRAVEL" is tested before the plain "TRAVEL" branch. In the other order,
				// every outside-travel description would get "13" instead of "14".
				cRet = "14";
			}
			else if (Instr("TRAVEL", cDesc))
			{
				cRet = "13";
			}
			else if (Instr("OFFICE", cDesc) || Instr("OVERHEAD", cDesc)
					|| Instr("RENTAL", cDesc))
			{
				cRet = "15";
			}
			else if (Instr("LOAN REPAYMENT", cDesc) || Instr("REIMBURSEMENT", cDesc))
			{
				cRet = "16";
			}
			else if (Instr("TRANSPORTATION", cDesc))
			{
				cRet = "17";
			}
			else if (Instr("CONTRIBUTIONS", cDesc) || Instr("DONATIONS", cDesc))
			{
				cRet = "18";
			}
			else	//Purpose is not identified by the codes above.
			{
				cRet = "19";
			}

			return cRet;
		}

		/// <summary>
		/// Returns eight elements read from fixed 1-based columns: 1–12, 13–14, 15–17, 18–20,
		/// 21–23, 24 and 25, each trimmed. The eighth element comes from passing columns 26–55
		/// through XFEC2StrName. The input is first padded to CandInfoLength with spaces before the
		/// columns are sliced.
		/// </summary>
		public static __Array XCandInfoArr(string cCandInfo)
		{
			__Array aFedCand = new __Array();	//goes thru reading functions

			cCandInfo = PadR(cCandInfo, CandInfoLength, " ");

			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 1, 12)));
			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 13, 2)));
			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 15, 3)));
			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 18, 3)));
			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 21, 3)));
			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 24, 1)));
			AAdd(aFedCand, AllTrim(SubStr3(cCandInfo, 25, 1)));
			AAdd(aFedCand, XFEC2StrName(SubStr3(cCandInfo, 26, 30), 0, 2));

			return aFedCand;
		}

		/// <summary>
		/// Returns true unless a warning box was shown. Only entries of type "F" with a non-empty
		/// ID are checked, and only the first failing check is reported.
		/// </summary>
		public static bool XCheckCandInfo(string cCandID, string cOffice, string cType)
		{
			bool lErrFound = true;

			if (cType == "F" && !Empty(cCandID))
			{
				// An ID starting with "C00" is reported before any other check runs.
				if (SubStr3(cCandID, 1, 3) == "C00")
				{
					lErrFound = false;

					MsgBox("It appears the committee ID has been entered instead of the " +
						"CANDIDATE ID, which should begin with H, S or P.", "Possibly an" +
						" incorrect Candidate ID");
				}
				else if (!Instr(SubStr3(cCandID, 1, 1), "HSP "))
				{
					// Reached when the first character is not H, S, P or a space.
					lErrFound = false;

					MsgBox("Federal Candidate IDs begin with H, S or P.  The " +
						"ID entered appears to be incorrect.", "Possible Incorrect" +
						" Candidate ID");
				}
				else if (PadR(SubStr3(cCandID, 1, 1), 3, " ") != cOffice &&
						!Empty(cOffice))
				{
					// The ID's first letter is padded to three characters before it is compared
					// with cOffice. For example, an ID starting with "H" needs an office of "H  ".
					// When cOffice is empty, this check is skipped.
					lErrFound = false;

					MsgBox("The the first letter of the office and candidate ID should" +
						" coincide: (H)ouse, (S)enate or (P)resident.",
						"Invalid Office or Candidate ID");
				}
			}

			return lErrFound;
		}

		/// <summary>
		/// Returns the current record's amount. For a "P" record, the amount of each
		/// same-transaction record of type "RA" is subtracted; for example, 500 with one "RA"
		/// record of 200 gives 300. The scan starts at the seek key of the transaction number plus
		/// "X" and runs while the transaction number matches.
		/// </summary>
		public static __Float XCheckReattrib(XUseFile oXopn)
		{
			__Float nTranOAmt;
			uint nRecNo;
			uint nTransNo;
			string cIndex = "";

			nTranOAmt = (__Float)oXopn.FIELDGET(FieldNames.OrderAmount);

			//counterpart charges (specific cases zeroed)
			if (__Usual.__InexactEquals(oXopn.FIELDGET(FieldNames._ochild), "P"))
			{
				nRecNo = (uint)oXopn.RecNo;
				cIndex = (string)oXopn.OrderInfo((int)DbOrder_Info.DBOI_NAME);
				nTransNo = (uint)oXopn.FIELDGET(FieldNames._otrans);
				oXopn.SetOrder("TRANS");

				oXopn.Seek(Str2((__Float)nTransNo, 7) + "X", false, false);

				while (__Usual.__InexactEquals(oXopn.FIELDGET(FieldNames._otrans), nTransNo) && // same num
						!(bool)oXopn.EoF)
				{
					if (__Usual.__InexactEquals(oXopn.FIELDGET(FieldNames._otype), "RA"))	//reattribution
					{
						nTranOAmt = (__Float)((__Usual)nTranOAmt - oXopn.FIELDGET(FieldNames.OrderAmount));
					}

					oXopn.Skip(1);
				}

				// Restores the caller's order and then its record, so a scan of oXopn in progress
				// continues from where it was.
				oXopn.SetOrder(cIndex);
				oXopn.GoTo(nRecNo);
			}

			return nTranOAmt;
		}
	}
}
