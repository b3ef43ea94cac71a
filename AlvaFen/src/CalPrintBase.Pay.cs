/*
 * Builds one expense row in oCalPay from the payee record that oMaster holds for nClient. It
 * classifies the payee as an individual, a committee or other, and copies the matching name and
 * address fields. For committees without a state ID it also copies treasurer details. The seek
 * moves oMaster's record position, and oMastr2's when that branch runs. The transaction number
 * comes from oServer, and every column is written after a fresh append.
 */
using System;
using System.Windows.Forms;
using XSharp;
using XSharp.Internal;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

public partial class CalPrintBase
{
	/// <summary>
	/// Appends one "EXPN" row to oCalPay for the payee in nClient, found via oMaster; cCat goes to
	/// form_type, nAmount to amt_incur (a bill) or, negative, to amt_paid (its payment), and
	/// oServer supplies the transaction number. Always returns NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cCat", "nAmount", "oServer" })]
	public virtual __Usual CalPay(params __Usual[] args)
	{
		// Arguments arrive positionally under the Clipper calling convention, and any trailing
		// argument not passed becomes NIL.
		int nArgs = args != null ? args.Length : 0;
		__Usual cCat = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual nAmount = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oServer = nArgs >= 3 ? args[2] : __Usual._NIL;

		uint oTrans;
		string cEntityType, cLast, cFirst, cPref, cSuff;
		string cAddr1, cAddr2, cCity, cState, cZip, cCmteID;
		string cExpn, cExpnDscr;

		string cTresLn, cTresLMf, cTresNamT, cTresNamS, cTresAdr1, cTresAdr2;
		string cTresCity, cTresSt, cTresZip;

		string cMemoCode, cMemoRef, cBakRef;

		__Float nAmtIncur, nAmtPaid, nBegBal, nEndBal;

		string cXRef = "";
		string cXName = "";

		// The transaction number is formatted later to width 7 and left-trimmed, so 42 becomes "
		// 42" and then "42".
		oTrans = (uint)RtFn.Send(oServer, "FIELDGET", FormSymbols._otrans);

		// Space(0) gives a zero-length string, so any field a branch does not fill is written
		// empty.
		cEntityType = CoreFn.Space(0);
		cLast       = CoreFn.Space(0);
		cFirst      = CoreFn.Space(0);
		cPref       = CoreFn.Space(0);
		cSuff       = CoreFn.Space(0);
		cAddr1      = CoreFn.Space(0);
		cAddr2      = CoreFn.Space(0);
		cCity       = CoreFn.Space(0);
		cState      = CoreFn.Space(0);
		cZip        = CoreFn.Space(0);
		cCmteID     = CoreFn.Space(0);

		cMemoCode   = CoreFn.Space(0);
		cMemoRef    = CoreFn.Space(0);
		cBakRef     = CoreFn.Space(0);

		// The sign of nAmount picks the column: 150 gives amt_incur 150 and amt_paid 0, -150 gives
		// amt_incur 0 and amt_paid 150, and 0 leaves both at 0.
		nAmtIncur   = nAmount > 0 ? (__Float)nAmount : (__Float)0.00;
		nAmtPaid    = nAmount < 0 ? (__Float)(-nAmount) : (__Float)0.00;
		nBegBal     = (__Float)0.00;
		nEndBal     = (__Float)0.00;

		cExpn       = CoreFn.Space(0);
		cExpnDscr   = CoreFn.Space(0);

		cTresLn     = CoreFn.Space(0);
		cTresLMf    = CoreFn.Space(0);
		cTresNamT   = CoreFn.Space(0);
		cTresNamS   = CoreFn.Space(0);
		cTresAdr1   = CoreFn.Space(0);
		cTresAdr2   = CoreFn.Space(0);
		cTresCity   = CoreFn.Space(0);
		cTresSt     = CoreFn.Space(0);
		cTresZip    = CoreFn.Space(0);

		cXRef       = CoreFn.Space(0);
		cXName      = CoreFn.Space(0);

		// If nClient is not found, Seek(0) repositions oMaster, and every field read below comes
		// from whatever record that lands on.
		if (!(bool)oMaster.Seek(nClient, false, false))
		{
			oMaster.Seek(0);
		}

		// Instr(a, b) is true when a occurs within b, so the individual branch runs when the fkey
		// value occurs inside "15", for example "1" or "5".
		cEntityType = (string)oMaster.FIELDGET(FormSymbols._fkey);
		if (CoreFn.Instr(cEntityType, "15"))
		{
			cEntityType = "IND";

			cLast     = (string)oMaster.FIELDGET(FormSymbols._flast);
			// The trimmed first name and the left-trimmed middle name are joined with one space,
			// so "ANN  " and " B" give "ANN B".
			cFirst    = CoreFn.Trim((string)oMaster.FIELDGET(FormSymbols._ffirst)) + " " + CoreFn.LTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
			cPref     = (string)oMaster.FIELDGET(FormSymbols._fpref);
			cSuff     = (string)oMaster.FIELDGET(FormSymbols._fsuff);

			// XCAddr fills the shared C_ADDR1 to C_ZIP values from the current oMaster record for
			// the "H" address, so they are read right after the call.
			ZipCodes.Functions.XCAddr(oMaster, "H");
			cAddr1  = ZipCodes.Functions.C_ADDR1;
			cAddr2  = ZipCodes.Functions.C_ADDR2;
			cCity   = ZipCodes.Functions.C_CITY;
			cState  = ZipCodes.Functions.C_STATE;
			cZip    = ZipCodes.Functions.C_ZIP;
		}
		else
		{
			if (RtFn.__StringEquals(cEntityType, "2"))
			{
				// For key "2" the lookup field serves as the last name, and the state ID is kept
				// as cmte_id whichever entity type is chosen below.
				cLast     = (string)oMaster.FIELDGET(FormSymbols._flookup);
				cAddr1    = (string)oMaster.FIELDGET(FormSymbols._faddr1);
				cAddr2    = (string)oMaster.FIELDGET(FormSymbols._faddr2);
				cCity     = (string)oMaster.FIELDGET(FormSymbols._fcity);
				cState    = (string)oMaster.FIELDGET(FormSymbols._fstate);
				cZip      = (string)oMaster.FIELDGET(FormSymbols._fzip);
				cCmteID   = (string)oMaster.FIELDGET(FormSymbols._fstid);
				// The payee counts as a committee when its type occurs within the letter list, for
				// example "B", or when XGetStateID returns a non-empty value.
				if (CoreFn.Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "BFGKMNOPRSUY") || !RtFn.Empty(ZipCodes.Functions.XGetStateID(oMaster)))
				{
					// Committee
					cEntityType = "COM";
					if (RtFn.Empty(ZipCodes.Functions.XGetStateID(oMaster)))
					{
						// The treasurer comes from oMastr2's record for the same nClient when its
						// upper-cased title contains "TREAS", as in "Treasurer". Otherwise the
						// payee's own name and address are used. cTresNamS is set in neither case.
						if ((bool)oMastr2.Seek(nClient, false, false) && CoreFn.Instr("TREAS",
							CoreFn.Upper((string)oMastr2.FIELDGET(FormSymbols._ftitle))))
						{
							cTresLn   = (string)oMastr2.FIELDGET(FormSymbols._flast);
							cTresLMf  = (string)oMastr2.FIELDGET(FormSymbols._ffirst);
							cTresNamT = (string)oMastr2.FIELDGET(FormSymbols._fpref);
							cTresAdr1 = (string)oMastr2.FIELDGET(FormSymbols._faddr1);
							cTresAdr2 = (string)oMastr2.FIELDGET(FormSymbols._faddr2);
							cTresCity = (string)oMastr2.FIELDGET(FormSymbols._fcity);
							cTresSt   = (string)oMastr2.FIELDGET(FormSymbols._fstate);
							cTresZip  = (string)oMastr2.FIELDGET(FormSymbols._fzip);
						}
						else
						{
							cTresLn   = (string)oMaster.FIELDGET(FormSymbols._flast);
							cTresLMf  = (string)oMaster.FIELDGET(FormSymbols._ffirst);
							cTresNamT = (string)oMaster.FIELDGET(FormSymbols._fpref);
							cTresAdr1 = (string)oMaster.FIELDGET(FormSymbols._faddr1);
							cTresAdr2 = (string)oMaster.FIELDGET(FormSymbols._faddr2);
							cTresCity = (string)oMaster.FIELDGET(FormSymbols._fcity);
							cTresSt   = (string)oMaster.FIELDGET(FormSymbols._fstate);
							cTresZip  = (string)oMaster.FIELDGET(FormSymbols._fzip);
						}
					}
				}
				else
				{
					// Here the name, address and cmte_id read above are still written, but with
					// the entity code "OTH".
					cEntityType = "OTH";
				}
			}
			else
			{
				// Unlike key "2", this path leaves addr2 and cmte_id empty.
				cEntityType = "OTH";
				cLast       = (string)oMaster.FIELDGET(FormSymbols._flookup);
				cAddr1      = (string)oMaster.FIELDGET(FormSymbols._faddr1);
				cCity       = (string)oMaster.FIELDGET(FormSymbols._fcity);
				cState      = (string)oMaster.FIELDGET(FormSymbols._fstate);
				cZip        = (string)oMaster.FIELDGET(FormSymbols._fzip);
			}
		}

		// Every FIELDPUT below writes to the row appended here, so the append must come first.
		oCalPay.NoLockAppend();
		oCalPay.FIELDPUT(FormSymbols._rec_type, "EXPN");

		oCalPay.FIELDPUT(FormSymbols._form_type, cCat);
		// Str2 takes a float, so the uint is cast before formatting.
		oCalPay.FIELDPUT(FormSymbols._tran_id, CoreFn.LTrim(RtFn.Str2((__Float)oTrans, 7)));

		oCalPay.FIELDPUT(FormSymbols._entity_cd, cEntityType);
		oCalPay.FIELDPUT(FormSymbols._payee_naml, cLast);
		oCalPay.FIELDPUT(FormSymbols._payee_namf, cFirst);
		oCalPay.FIELDPUT(FormSymbols._payee_namt, cPref);
		oCalPay.FIELDPUT(FormSymbols._payee_nams, cSuff);
		oCalPay.FIELDPUT(FormSymbols._payee_adr1, cAddr1);
		oCalPay.FIELDPUT(FormSymbols._payee_adr2, cAddr2);
		oCalPay.FIELDPUT(FormSymbols._payee_city, cCity);
		oCalPay.FIELDPUT(FormSymbols._payee_st, cState);
		// The zip read from the master record goes into the zip4 column as it stands.
		oCalPay.FIELDPUT(FormSymbols._payee_zip4, cZip);

		// Balances, expense code, memo and cross-reference fields are never set in this method, so
		// they are written as zero or empty; of the amounts only the one the sign names is set.
		oCalPay.FIELDPUT(FormSymbols._beg_bal, nBegBal);
		oCalPay.FIELDPUT(FormSymbols._amt_incur, nAmtIncur);
		oCalPay.FIELDPUT(FormSymbols._amt_paid, nAmtPaid);
		oCalPay.FIELDPUT(FormSymbols._end_bal, nEndBal);

		oCalPay.FIELDPUT(FormSymbols._expn_code, cExpn);
		oCalPay.FIELDPUT(FormSymbols._expn_dscr, cExpnDscr);
		oCalPay.FIELDPUT(FormSymbols._cmte_id, cCmteID);

		oCalPay.FIELDPUT(FormSymbols._tres_naml, cTresLn);
		oCalPay.FIELDPUT(FormSymbols._tres_namf, cTresLMf);
		oCalPay.FIELDPUT(FormSymbols._tres_namt, cTresNamT);
		oCalPay.FIELDPUT(FormSymbols._tres_nams, cTresNamS);
		oCalPay.FIELDPUT(FormSymbols._tres_adr1, cTresAdr1);
		oCalPay.FIELDPUT(FormSymbols._tres_adr2, cTresAdr2);
		oCalPay.FIELDPUT(FormSymbols._tres_city, cTresCity);
		oCalPay.FIELDPUT(FormSymbols._tres_st, cTresSt);
		oCalPay.FIELDPUT(FormSymbols._tres_zip4, cTresZip);

		oCalPay.FIELDPUT(FormSymbols._memo_code, cMemoCode);
		oCalPay.FIELDPUT(FormSymbols._memo_refno, cMemoRef);
		oCalPay.FIELDPUT(FormSymbols._bakref_tid, cBakRef);

		oCalPay.FIELDPUT(FormSymbols._xref_schnm, cXName);
		oCalPay.FIELDPUT(FormSymbols._xref_match, cXRef);
		return __Usual._NIL;
	}
}
