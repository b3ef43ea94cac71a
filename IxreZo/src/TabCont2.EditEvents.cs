/*
 * Keeps the companion controls of the search tab's range fields in step with what the user enters.
 * EditChange reacts to edits in the oDCAvgMNSLE selector. It enables or clears the AvgMN bounds,
 * their GLER field and label, and sets the bounds' picture. EditFocusChange acts when a GLER field
 * loses focus: it zeroes, shows or hides that field's pair of number bounds. It then sets whether
 * oDCRelatedCBX can be used, based on the combined GLER texts. Both handlers call the base handler
 * first and always return NIL.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabCont2 : XSearchTab {

	/// <summary>
	/// Event method triggered by edit field change
	/// </summary>
	/// <param name="oControlEvent">Control triggering the method</param>
	/// <returns>Usual</returns>
	public override XSharp.__Usual EditChange(params XSharp.__Usual[] x) {
		// Only the first argument is used, and a null or empty argument list yields NIL. The
		// control is read from the event's Control property only when the event is not NIL.
		XSharp.__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		object oControl = XSharp.__Usual.ToObject(!IsNil(oControlEvent) ? IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control") : default(XSharp.__Usual));
		// The base handler runs before the lSkipEdit check, so it still sees each change even when
		// this class then ignores it.
		base.EditChange(oControlEvent);
		if (lSkipEdit) {
			return XSharp.__Usual._NIL;
		}
		// Only the oDCAvgMNSLE selector is handled here; a change in any other field goes straight
		// to the NIL return.
		if ((XSharp.__Symbol)IVarGet(oControl, "NameSym") == FormFieldSymbols._avgmnsle) {
			if (!Empty(oDCAvgMNSLE.CurrentText)) {
				oDCAvgMN1SLE.Enable();
				oDCAvgMN2SLE.Enable();
				oDCAvgMNGLER.Enable();
				oDCAvgMNToFx.Enable();
				// NUMBER gives both bounds a seven-digit integer picture. AVERAGE or MEDIAN give
				// them two decimals, allowing values such as 1234567.89.
				if (XSharp.__Usual.__InexactEquals(oDCAvgMNSLE.CurrentText, "NUMBER")) {
					oDCAvgMN1SLE.Picture = "9999999";
					oDCAvgMN2SLE.Picture = "9999999";
				} else {
					oDCAvgMN1SLE.Picture = "9999999.99";
					oDCAvgMN2SLE.Picture = "9999999.99";
				}

			} else {
				// A blank selection clears the two bounds and the GLER text before disabling them,
				// so no earlier range remains; the label oDCAvgMNToFx is disabled but not cleared.
				oDCAvgMN1SLE.CurrentText = "";
				oDCAvgMN2SLE.CurrentText = "";
				oDCAvgMNGLER.CurrentText = "";
				oDCAvgMN1SLE.Disable();
				oDCAvgMN2SLE.Disable();
				oDCAvgMNGLER.Disable();
				oDCAvgMNToFx.Disable();
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Edit control focus change event
	/// </summary>
	/// <param name="oEditFocusChangeEvent">The event that called this method</param>
	/// <returns> Usual</returns>
	public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] x) {
		XSharp.__Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(!IsNil(oEditFocusChangeEvent) ? IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Control") : default(XSharp.__Usual));
		base.EditFocusChange(oEditFocusChangeEvent);
		// The block below runs only when the field loses focus. The oDCRelatedCBX check after it
		// runs on gaining focus too.
		if (!(bool)IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus")) {
			// Each of the eight GLER fields follows the same rule for its pair of number fields.
			// Blank zeroes both bounds and shows the second with its To label. R shows both and
			// keeps their values. Any other value zeroes and hides the second, leaving one bound.
			if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._lastgler) {
				if (Empty(oDCLastGLER.Buffer)) {
					oDCLast1SLE.Buffer = 0;
					oDCLast2SLE.Buffer = 0;
					oDCLastToFx.Show();
					oDCLast2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCLastGLER.Buffer, "R")) {
					oDCLastToFx.Show();
					oDCLast2SLE.Show();
				} else {
					oDCLast2SLE.Buffer = 0;
					oDCLastToFx.Hide();
					oDCLast2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._highgler) {
				if (Empty(oDCHighGLER.Buffer)) {
					oDCHigh1SLE.Buffer = 0;
					oDCHigh2SLE.Buffer = 0;
					oDCHighToFx.Show();
					oDCHigh2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCHighGLER.Buffer, "R")) {
					oDCHighToFx.Show();
					oDCHigh2SLE.Show();
				} else {
					oDCHigh2SLE.Buffer = 0;
					oDCHighToFx.Hide();
					oDCHigh2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._periodgler) {
				if (Empty(oDCPeriodGLER.Buffer)) {
					oDCPeriod1SLE.Buffer = 0;
					oDCPeriod2SLE.Buffer = 0;
					oDCPeriodToFx.Show();
					oDCPeriod2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCPeriodGLER.Buffer, "R")) {
					oDCPeriodToFx.Show();
					oDCPeriod2SLE.Show();
				} else {
					oDCPeriod2SLE.Buffer = 0;
					oDCPeriodToFx.Hide();
					oDCPeriod2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._searchgler) {
				if (Empty(oDCSearchGLER.Buffer)) {
					oDCSearch1SLE.Buffer = 0;
					oDCSearch2SLE.Buffer = 0;
					oDCSearchToFx.Show();
					oDCSearch2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCSearchGLER.Buffer, "R")) {
					oDCSearchToFx.Show();
					oDCSearch2SLE.Show();
				} else {
					oDCSearch2SLE.Buffer = 0;
					oDCSearchToFx.Hide();
					oDCSearch2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._systemgler) {
				if (Empty(oDCSystemGLER.Buffer)) {
					oDCSystem1SLE.Buffer = 0;
					oDCSystem2SLE.Buffer = 0;
					oDCSystemToFx.Show();
					oDCSystem2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCSystemGLER.Buffer, "R")) {
					oDCSystemToFx.Show();
					oDCSystem2SLE.Show();
				} else {
					oDCSystem2SLE.Buffer = 0;
					oDCSystemToFx.Hide();
					oDCSystem2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._yeargler) {
				if (Empty(oDCYearGLER.Buffer)) {
					oDCYear1SLE.Buffer = 0;
					oDCYear2SLE.Buffer = 0;
					oDCYearToFx.Show();
					oDCYear2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCYearGLER.Buffer, "R")) {
					oDCYearToFx.Show();
					oDCYear2SLE.Show();
				} else {
					oDCYear2SLE.Buffer = 0;
					oDCYearToFx.Hide();
					oDCYear2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._electiongler) {
				if (Empty(oDCElectionGLER.Buffer)) {
					oDCElection1SLE.Buffer = 0;
					oDCElection2SLE.Buffer = 0;
					oDCElectionToFx.Show();
					oDCElection2SLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCElectionGLER.Buffer, "R")) {
					oDCElectionToFx.Show();
					oDCElection2SLE.Show();
				} else {
					oDCElection2SLE.Buffer = 0;
					oDCElectionToFx.Hide();
					oDCElection2SLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._amt1gler) {
				if (Empty(oDCAmt1GLER.Buffer)) {
					oDCAmt1ASLE.Buffer = 0;
					oDCAmt1BSLE.Buffer = 0;
					oDCTo1BFx.Show();
					oDCAmt1BSLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCAmt1GLER.Buffer, "R")) {
					oDCTo1BFx.Show();
					oDCAmt1BSLE.Show();
				} else {
					oDCAmt1BSLE.Buffer = 0;
					oDCTo1BFx.Hide();
					oDCAmt1BSLE.Hide();
				}
			} else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._amt2gler) {
				if (Empty(oDCAmt2GLER.Buffer)) {
					oDCAmt2ASLE.Buffer = 0;
					oDCAmt2BSLE.Buffer = 0;
					oDCTo2BFx.Show();
					oDCAmt2BSLE.Show();
				} else if (XSharp.__Usual.__InexactEquals(oDCAmt2GLER.Buffer, "R")) {
					oDCTo2BFx.Show();
					oDCAmt2BSLE.Show();
				} else {
					oDCAmt2BSLE.Buffer = 0;
					oDCTo2BFx.Hide();
					oDCAmt2BSLE.Hide();
				}
			}
		}
		// The texts of seven GLER fields are joined and tested once, so Empty is true only when
		// every part is blank. For example, Period set to R with the rest blank gives "R" and
		// enables the box. The Last, High and AvgMN GLER fields are not part of this test.
		// Unchecking before disabling keeps a disabled box from staying ticked.
		if (Empty(oDCPeriodGLER.CurrentText + oDCSearchGLER.CurrentText + oDCSystemGLER.CurrentText + oDCYearGLER.CurrentText + oDCElectionGLER.CurrentText + oDCAmt1GLER.CurrentText + oDCAmt2GLER.CurrentText)) {
			oDCRelatedCBX.Checked = false;
			oDCRelatedCBX.Disable();
		} else {
			oDCRelatedCBX.Enable();
		}
		return XSharp.__Usual._NIL;
	}

}
