/*
 * Restores the search tab's controls from a string produced by SaveParams. XSearchLn2Arr splits
 * the string into one entry per parameter. Each entry is read as a four-character key at positions
 * 2–5 and a value from position 7 on. The key picks which controls get the value: comma-separated
 * triples fill an operator control and two numeric fields, YYYYMMDD strings fill date fields, and
 * "Y" ticks checkboxes. Entries with unknown keys are skipped, and controls with no entry keep
 * whatever they held before the call.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabCont2 : XSearchTab {

	/// <summary>
	/// Fills the search parameters on screen from the parameters saved in cFieldStr
	/// </summary>
	/// <param name="cFieldStr">Saved search parameters</param>
	/// <returns>Usual Nil</returns>
	public virtual XSharp.__Usual FillParams(string cFieldStr) {
		string cSetVal, cVar;
		XSharp.__Array aParam;
		uint nMax, n;

		/************
		It will be much quicker if we create an array of all the variables/values
		and then loop through cFieldStr without having to strsearch all the time
		************/

		aParam = (XSharp.__Array)XSearchLn2Arr(new XSharp.__Usual[] { cFieldStr });
		// If the split yields no entries, nMax is 0 and no control is touched.
		nMax = ALen(aParam);
		for (n = 1; n <= nMax; n++) {

			// The loop counter runs from 1 to nMax in xBase style, but this array indexer is
			// zero-based, hence n - 1. Characters 2–5 of the entry form the key. Characters 7
			// onward form the value, with trailing blanks removed so that exact tests such as ==
			// "Y" can match.
			cVar = SubStr3((string)aParam[(int)n - 1], 2, 4);
			cSetVal = RTrim(SubStr2((string)aParam[(int)n - 1], 7));

			// Keys are compared exactly, and a key that appears twice is applied twice, so the
			// later entry wins. For triple values, the first comma-separated item goes through
			// XSayGLER into the operator control. The second and third go through Val into the two
			// number fields, so items "10" and "250" give 10 and 250.
			if (cVar == "LAST") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCLastGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCLast1SLE.Buffer = Val((string)(vRet[1]));
				oDCLast2SLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "HIGH") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCHighGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCHigh1SLE.Buffer = Val((string)(vRet[1]));
				oDCHigh2SLE.Buffer = Val((string)(vRet[2]));
			} else if (Instr(cVar, "AVRG/MEDN/NMBR")) {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCAvgMNGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCAvgMN1SLE.Buffer = Val((string)(vRet[1]));
				oDCAvgMN2SLE.Buffer = Val((string)(vRet[2]));
				// The text written here must stay exactly AVERAGE, MEDIAN or NUMBER, because those
				// are the three values SaveParams compares against.
				if (cVar == "AVRG") {
					oDCAvgMNSLE.Buffer = "AVERAGE";
				} else if (cVar == "MEDN") {
					oDCAvgMNSLE.Buffer = "MEDIAN";
				} else if (cVar == "NMBR") {
					oDCAvgMNSLE.Buffer = "NUMBER";
				}
			} else if (cVar == "LDT1") {
				// SToD expects the YYYYMMDD form that SaveParams writes from DtoSBuffer. An empty
				// value gives an empty date, which clears the field.
				oDCLDateAfterSLE.Buffer = SToD(cSetVal);
			} else if (cVar == "LDT2") {
				oDCLDateBeforeSLE.Buffer = SToD(cSetVal);
			} else if (cVar == "FDT1") {
				oDCFDateAfterSLE.Buffer = SToD(cSetVal);
			} else if (cVar == "FDT2") {
				oDCFDateBeforeSLE.Buffer = SToD(cSetVal);
			} else if (cVar == "PERD") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCPeriodGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCPeriod1SLE.Buffer = Val((string)(vRet[1]));
				oDCPeriod2SLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "SRCH") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCSearchGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCSearch1SLE.Buffer = Val((string)(vRet[1]));
				oDCSearch2SLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "SYST") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCSystemGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCSystem1SLE.Buffer = Val((string)(vRet[1]));
				oDCSystem2SLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "YEAR") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCYearGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCYear1SLE.Buffer = Val((string)(vRet[1]));
				oDCYear2SLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "ELEC") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCElectionGLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCElection1SLE.Buffer = Val((string)(vRet[1]));
				oDCElection2SLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "DT1A") {
				oDCDate1ASLE.Buffer = SToD(cSetVal);
			} else if (cVar == "DT1B") {
				oDCDate1BSLE.Buffer = SToD(cSetVal);
			} else if (cVar == "AMT1") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCAmt1GLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCAmt1ASLE.Buffer = Val((string)(vRet[1]));
				oDCAmt1BSLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "DT2A") {
				oDCDate2ASLE.Buffer = SToD(cSetVal);
			} else if (cVar == "DT2B") {
				oDCDate2BSLE.Buffer = SToD(cSetVal);
			} else if (cVar == "AMT2") {
				XSharp.__Array vRet = ZipCodes.Functions.XComma2Array(cSetVal, false, 0);
				oDCAmt2GLER.Buffer = ZipCodes.Functions.XSayGLER((string)(vRet[0]));
				oDCAmt2ASLE.Buffer = Val((string)(vRet[1]));
				oDCAmt2BSLE.Buffer = Val((string)(vRet[2]));
			} else if (cVar == "RELA") {
				// Only a value of exactly "Y" ticks a box. Any other value, including an empty
				// one, actively unticks it rather than leaving it as it was.
				oDCRelatedCBX.Checked = cSetVal == "Y";
			} else if (cVar == "POLI") {
				oDCPoliticalCBX.Checked = cSetVal == "Y";
			} else if (cVar == "PCCX") {
				oDCPCCBX.Checked = cSetVal == "Y";
			} else if (cVar == "TICX") {
				oDCTICBX.Checked = cSetVal == "Y";
			} else if (cVar == "MRCX") {
				oDCMRCBX.Checked = cSetVal == "Y";
			} else if (cVar == "RACX") {
				oDCRACBX.Checked = cSetVal == "Y";
			} else if (cVar == "RDCX") {
				oDCRDCBX.Checked = cSetVal == "Y";
			} else if (cVar == "EACX") {
				oDCEACBX.Checked = cSetVal == "Y";
			} else if (cVar == "PLCX") {
				oDCPLCBX.Checked = cSetVal == "Y";
			} else if (cVar == "LOCX") {
				oDCLOCBX.Checked = cSetVal == "Y";
			} else if (cVar == "FLCX") {
				oDCFLCBX.Checked = cSetVal == "Y";
			} else if (cVar == "IKCX") {
				oDCIKCBX.Checked = cSetVal == "Y";
			} else if (cVar == "X3CX") {
				oDCX3CBX.Checked = cSetVal == "Y";
			} else if (cVar == "TKCX") {
				oDCTKCBX.Checked = cSetVal == "Y";
			} else if (cVar == "DBCX") {
				oDCDBCBX.Checked = cSetVal == "Y";
			} else if (cVar == "RFCX") {
				oDCRFCBX.Checked = cSetVal == "Y";
			} else if (cVar == "INCX") {
				oDCINCBX.Checked = cSetVal == "Y";
			} else if (cVar == "PSCX") {
				oDCPSCBX.Checked = cSetVal == "Y";
			} else if (cVar == "OTCX") {
				oDCOTCBX.Checked = cSetVal == "Y";
			} else if (cVar == "TYPX") {
				oDCTypeSkipCBX.Checked = cSetVal == "Y";
			} else if (cVar == "CSHX") {
				oDCCashCBX.Checked = cSetVal == "Y";
			} else if (cVar == "CHKX") {
				oDCCheckCBX.Checked = cSetVal == "Y";
			} else if (cVar == "CRDX") {
				oDCCCardCBX.Checked = cSetVal == "Y";
			} else if (cVar == "WIRX") {
				oDCWireCBX.Checked = cSetVal == "Y";
			} else if (cVar == "WEBX") {
				oDCWebCBX.Checked = cSetVal == "Y";
			} else if (cVar == "PPLX") {
				oDCPayPalCBX.Checked = cSetVal == "Y";
			} else if (cVar == "DEBX") {
				oDCDebitCBX.Checked = cSetVal == "Y";
			} else if (cVar == "CREX") {
				oDCCreditCBX.Checked = cSetVal == "Y";
			} else if (cVar == "SKPX") {
				oDCFormSkipCBX.Checked = cSetVal == "Y";
			}


		}
		// Always returns NIL, so the caller gets no indication of which entries were applied.
		return XSharp.__Usual._NIL;
	}

}
