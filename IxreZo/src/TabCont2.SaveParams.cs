/*
 * Builds the string that FillParams later parses, by passing the current state of the search
 * controls one parameter at a time through the helpers SaveGLER, SaveVars and SaveDates. Each
 * helper receives the string built so far as the last element of an argument array and leaves the
 * extended string in that same slot. Every call is therefore followed by reading that slot back
 * into cSetStr before the next call. Each parameter is tagged with the four-character key that
 * FillParams switches on. Both methods must use the same key set for a save followed by a fill to
 * restore the screen.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabCont2 : XSearchTab {

	/// <summary>
	/// Saves all the search/parameter values into a string that can be used
	/// later to refill the screen
	/// </summary>
	/// <returns>String holding the saved parameters</returns>
	public virtual XSharp.__Usual SaveParams(params XSharp.__Usual[] x) {
		// Accumulation starts from an empty string and entries are only appended, so the order of
		// the calls below is the order of entries in the result.
		string cSetStr = Space(0);
		XSharp.__Usual[] aArgs;

		// The argument array stands in for by-reference parameters. SaveGLER gets the key, the
		// operator text, the two number buffers and the string so far in slot 4. Reading aArgs[4]
		// back is what carries the appended entry forward; without that line this parameter is
		// lost and the next call starts from the old string. The operator is taken from
		// CurrentText here, while FillParams writes it through Buffer after XSayGLER.
		SaveGLER(aArgs = new XSharp.__Usual[] { "LAST", oDCLastGLER.CurrentText, oDCLast1SLE.Buffer, oDCLast2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		SaveGLER(aArgs = new XSharp.__Usual[] { "HIGH", oDCHighGLER.CurrentText, oDCHigh1SLE.Buffer, oDCHigh2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];

		// Only one of the three average keys is written, chosen by the text in oDCAvgMNSLE, which
		// FillParams sets to AVERAGE, MEDIAN or NUMBER. If the text is none of these, the shared
		// average controls are not saved at all, whatever they hold. The test uses the runtime's
		// inexact string equality.
		if (XSharp.__Usual.__InexactEquals(oDCAvgMNSLE.Buffer, "AVERAGE")) {
			SaveGLER(aArgs = new XSharp.__Usual[] { "AVRG", oDCAvgMNGLER.CurrentText, oDCAvgMN1SLE.Buffer, oDCAvgMN2SLE.Buffer, cSetStr });
			cSetStr = (string)aArgs[4];
		} else if (XSharp.__Usual.__InexactEquals(oDCAvgMNSLE.Buffer, "MEDIAN")) {
			SaveGLER(aArgs = new XSharp.__Usual[] { "MEDN", oDCAvgMNGLER.CurrentText, oDCAvgMN1SLE.Buffer, oDCAvgMN2SLE.Buffer, cSetStr });
			cSetStr = (string)aArgs[4];
		} else if (XSharp.__Usual.__InexactEquals(oDCAvgMNSLE.Buffer, "NUMBER")) {
			SaveGLER(aArgs = new XSharp.__Usual[] { "NMBR", oDCAvgMNGLER.CurrentText, oDCAvgMN1SLE.Buffer, oDCAvgMN2SLE.Buffer, cSetStr });
			cSetStr = (string)aArgs[4];
		}

		// SaveVars takes the key, an array of values and the string so far, so its result comes
		// back in slot 2 rather than slot 4. Dates go in through DtoSBuffer, the YYYYMMDD form
		// that FillParams turns back into dates with SToD.
		SaveVars(aArgs = new XSharp.__Usual[] { "LDT1", new XSharp.__Array(new XSharp.__Usual[] { oDCLDateAfterSLE.DtoSBuffer }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "LDT2", new XSharp.__Array(new XSharp.__Usual[] { oDCLDateBeforeSLE.DtoSBuffer }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "FDT1", new XSharp.__Array(new XSharp.__Usual[] { oDCFDateAfterSLE.DtoSBuffer }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "FDT2", new XSharp.__Array(new XSharp.__Usual[] { oDCFDateBeforeSLE.DtoSBuffer }), cSetStr });
		cSetStr = (string)aArgs[2];
		// PERD, SRCH, SYST, YEAR and ELEC follow the same five-slot pattern as LAST. FillParams
		// splits each of them back into an operator and two numbers.
		SaveGLER(aArgs = new XSharp.__Usual[] { "PERD", oDCPeriodGLER.CurrentText, oDCPeriod1SLE.Buffer, oDCPeriod2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		SaveGLER(aArgs = new XSharp.__Usual[] { "SRCH", oDCSearchGLER.CurrentText, oDCSearch1SLE.Buffer, oDCSearch2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		SaveGLER(aArgs = new XSharp.__Usual[] { "SYST", oDCSystemGLER.CurrentText, oDCSystem1SLE.Buffer, oDCSystem2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		SaveGLER(aArgs = new XSharp.__Usual[] { "YEAR", oDCYearGLER.CurrentText, oDCYear1SLE.Buffer, oDCYear2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		SaveGLER(aArgs = new XSharp.__Usual[] { "ELEC", oDCElectionGLER.CurrentText, oDCElection1SLE.Buffer, oDCElection2SLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		// SaveDates receives both ends of the first date range at once, followed by two false
		// flags, and the string so far sits in slot 5, so aArgs[5] is read back. FillParams
		// restores the two ends from the DT1A and DT1B keys.
		SaveDates(aArgs = new XSharp.__Usual[] { "DT1A", oDCDate1ASLE.Buffer, oDCDate1BSLE.Buffer, false, false, cSetStr });
		cSetStr = (string)aArgs[5];
		// Each amount group is saved right after its date range, mirroring the pairing that
		// XValidFields enforces between amount operator and start date.
		SaveGLER(aArgs = new XSharp.__Usual[] { "AMT1", oDCAmt1GLER.CurrentText, oDCAmt1ASLE.Buffer, oDCAmt1BSLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		SaveDates(aArgs = new XSharp.__Usual[] { "DT2A", oDCDate2ASLE.Buffer, oDCDate2BSLE.Buffer, false, false, cSetStr });
		cSetStr = (string)aArgs[5];
		SaveGLER(aArgs = new XSharp.__Usual[] { "AMT2", oDCAmt2GLER.CurrentText, oDCAmt2ASLE.Buffer, oDCAmt2BSLE.Buffer, cSetStr });
		cSetStr = (string)aArgs[4];
		// Checkbox states go in as logical values. FillParams treats only "Y" as ticked, so a
		// round trip relies on SaveVars writing true in that form.
		SaveVars(aArgs = new XSharp.__Usual[] { "RELA", new XSharp.__Array(new XSharp.__Usual[] { oDCRelatedCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "POLI", new XSharp.__Array(new XSharp.__Usual[] { oDCPoliticalCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "PCCX", new XSharp.__Array(new XSharp.__Usual[] { oDCPCCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "TICX", new XSharp.__Array(new XSharp.__Usual[] { oDCTICBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "MRCX", new XSharp.__Array(new XSharp.__Usual[] { oDCMRCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "RACX", new XSharp.__Array(new XSharp.__Usual[] { oDCRACBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "RDCX", new XSharp.__Array(new XSharp.__Usual[] { oDCRDCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "EACX", new XSharp.__Array(new XSharp.__Usual[] { oDCEACBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "PLCX", new XSharp.__Array(new XSharp.__Usual[] { oDCPLCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "LOCX", new XSharp.__Array(new XSharp.__Usual[] { oDCLOCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "FLCX", new XSharp.__Array(new XSharp.__Usual[] { oDCFLCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "IKCX", new XSharp.__Array(new XSharp.__Usual[] { oDCIKCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "X3CX", new XSharp.__Array(new XSharp.__Usual[] { oDCX3CBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "TKCX", new XSharp.__Array(new XSharp.__Usual[] { oDCTKCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "DBCX", new XSharp.__Array(new XSharp.__Usual[] { oDCDBCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "RFCX", new XSharp.__Array(new XSharp.__Usual[] { oDCRFCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "INCX", new XSharp.__Array(new XSharp.__Usual[] { oDCINCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "PSCX", new XSharp.__Array(new XSharp.__Usual[] { oDCPSCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "OTCX", new XSharp.__Array(new XSharp.__Usual[] { oDCOTCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "TYPX", new XSharp.__Array(new XSharp.__Usual[] { oDCTypeSkipCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "CSHX", new XSharp.__Array(new XSharp.__Usual[] { oDCCashCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "CHKX", new XSharp.__Array(new XSharp.__Usual[] { oDCCheckCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "CRDX", new XSharp.__Array(new XSharp.__Usual[] { oDCCCardCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "WIRX", new XSharp.__Array(new XSharp.__Usual[] { oDCWireCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "WEBX", new XSharp.__Array(new XSharp.__Usual[] { oDCWebCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "PPLX", new XSharp.__Array(new XSharp.__Usual[] { oDCPayPalCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "DEBX", new XSharp.__Array(new XSharp.__Usual[] { oDCDebitCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "CREX", new XSharp.__Array(new XSharp.__Usual[] { oDCCreditCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];
		SaveVars(aArgs = new XSharp.__Usual[] { "SKPX", new XSharp.__Array(new XSharp.__Usual[] { oDCFormSkipCBX.Checked }), cSetStr });
		cSetStr = (string)aArgs[2];

		// The accumulated string is the input that FillParams expects as cFieldStr.
		return cSetStr;
	}

}
