/*
 * Normalises the search controls before a search and records on the parent window, through its
 * late-bound SDonor field, whether any criterion is set. The parent's AllDonorCBX on its TabSearch
 * is then reconciled with that flag. The method always returns true, so it never blocks its
 * caller.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabCont2 : XSearchTab {
	/// <summary>
	/// Validate edit fields
	/// </summary>
	/// <returns></returns>
	public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] x) {
		// Amount and date of the first pair are kept together. If exactly one of the operator
		// buffer and the start date is filled, the whole group is cleared: both dates, the
		// operator and both amounts. For example, an operator with no start date wipes the amounts
		// as well.
		if ((Empty(oDCAmt1GLER.Buffer) && !Empty(oDCDate1ASLE.Buffer)) || (!Empty(oDCAmt1GLER.Buffer) && Empty(oDCDate1ASLE.Buffer))) {
			oDCDate1ASLE.Buffer = CToD(Space(10));
			oDCDate1BSLE.Buffer = CToD(Space(10));
			oDCAmt1GLER.Buffer = Space(0);
			oDCAmt1ASLE.Buffer = 0;
			oDCAmt1BSLE.Buffer = 0;
		}
		if ((Empty(oDCAmt2GLER.Buffer) && !Empty(oDCDate2ASLE.Buffer)) || (!Empty(oDCAmt2GLER.Buffer) && Empty(oDCDate2ASLE.Buffer))) {
			oDCDate2ASLE.Buffer = CToD(Space(10));
			oDCDate2BSLE.Buffer = CToD(Space(10));
			oDCAmt2GLER.Buffer = Space(0);
			oDCAmt2ASLE.Buffer = 0;
			oDCAmt2BSLE.Buffer = 0;
		}
		// The ten operator buffers are joined as strings, so the test passes if any one of them is
		// non-blank. This is an else-if chain: once an earlier test sets the flag, the checkbox
		// branch below does not run.
		if (!Empty(oDCLastGLER.Buffer + oDCHighGLER.Buffer + oDCAvgMNGLER.Buffer + oDCPeriodGLER.Buffer + oDCSearchGLER.Buffer + oDCSystemGLER.Buffer + oDCYearGLER.Buffer + oDCElectionGLER.Buffer + oDCAmt1GLER.Buffer + oDCAmt2GLER.Buffer)) {
			IVarPut(oParentWD, "SDonor", 1);
		} else if (!Empty(oDCLDateBeforeSLE.Buffer) || !Empty(oDCLDateAfterSLE.Buffer)) {
			IVarPut(oParentWD, "SDonor", 1);
		} else if (!Empty(oDCFDateBeforeSLE.Buffer) || !Empty(oDCFDateAfterSLE.Buffer)) {
			IVarPut(oParentWD, "sDonor", 1);
		} else if (!Empty(oDCFirstCode1SLE.Buffer) || !Empty(oDCFirstCode2SLE.Buffer) || !Empty(oDCLastCode1SLE.Buffer) || !Empty(oDCLastCode2SLE.Buffer)) {
			IVarPut(oParentWD, "sDonor", 1);
		} else if (oDCPCCBX.Checked == true || oDCTICBX.Checked == true || oDCMRCBX.Checked == true || oDCRACBX.Checked == true || oDCRDCBX.Checked == true || oDCEACBX.Checked == true || oDCPLCBX.Checked == true || oDCLOCBX.Checked == true || oDCFLCBX.Checked == true || oDCIKCBX.Checked == true || oDCX3CBX.Checked == true || oDCTKCBX.Checked == true || oDCDBCBX.Checked == true || oDCRFCBX.Checked == true || oDCINCBX.Checked == true || oDCPSCBX.Checked == true || oDCOTCBX.Checked == true) {
			IVarPut(oParentWD, "SDonor", 1);
			// The eight payment boxes are cleared only when none of these nine type boxes is
			// ticked. That happens only when this branch is reached, meaning no operator, date or
			// code field is filled.
			if (oDCPCCBX.Checked == false && oDCTICBX.Checked == false && oDCMRCBX.Checked == false && oDCLOCBX.Checked == false && oDCFLCBX.Checked == false && oDCX3CBX.Checked == false && oDCTKCBX.Checked == false && oDCRFCBX.Checked == false && oDCINCBX.Checked == false) {
				oDCCashCBX.Checked = false;
				oDCCheckCBX.Checked = false;
				oDCCCardCBX.Checked = false;
				oDCDebitCBX.Checked = false;
				oDCCreditCBX.Checked = false;
				oDCWireCBX.Checked = false;
				oDCWebCBX.Checked = false;
				oDCPayPalCBX.Checked = false;
			}
		}
		// Payment boxes set the flag regardless of the chain above.
		if (oDCCashCBX.Checked == true || oDCCheckCBX.Checked == true || oDCCCardCBX.Checked == true || oDCDebitCBX.Checked == true || oDCCreditCBX.Checked == true || oDCWireCBX.Checked == true || oDCWebCBX.Checked == true || oDCPayPalCBX.Checked == true) {
			IVarPut(oParentWD, "SDonor", 1);
		}
		// This method only ever writes 1 to the flag, so a value set before the call persists.
		// When AllDonorCBX is ticked and the flag is 1, the box is unticked; otherwise the flag is
		// set to 1 instead.
		if (IVarGet(XSharp.__Usual.ToObject(IVarGet(XSharp.__Usual.ToObject(IVarGet(oParentWD, "TabSearch")), "AllDonorCBX")), "Checked") == true) {
			if (IVarGet(oParentWD, "sDonor") == 1) {
				IVarPut(XSharp.__Usual.ToObject(IVarGet(XSharp.__Usual.ToObject(IVarGet(oParentWD, "TabSearch")), "AllDonorCBX")), "Checked", false);
			} else {
				IVarPut(oParentWD, "sDonor", 1);
			}
		}
		return true;
	}

}
