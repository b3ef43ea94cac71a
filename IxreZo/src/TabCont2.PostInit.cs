/*
 * Finishes the setup of the tab's controls before use. It fills the AvgMN selector and gives it
 * its hint text, and it links each code field to its description control. It hands the FxHelp
 * value read from oParentWD to each entry field and starts with oDCRelatedCBX unchecked.
 * EditChange and EditFocusChange depend on these settings, such as the selector values that
 * EditChange compares against.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabCont2 : XSearchTab {
	/// <summary>
	/// Updates controls in the window
	/// </summary>
	/// <param name="oWindow">Parent window</param>
	/// <param name="iCtlID">Id of control that initiated this call</param>
	/// <param name="oServer">Original server</param>
	/// <param name="uExtra">Miscellaneous values</param>
	/// <returns>Usual</returns>
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] x) {
		// Up to four arguments are unpacked by position, and each one that is missing becomes NIL.
		XSharp.__Usual oWindow = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		XSharp.__Usual iCtlID = (x != null && x.Length >= 2) ? x[1] : XSharp.__Usual._NIL;
		XSharp.__Usual oServer = (x != null && x.Length >= 3) ? x[2] : XSharp.__Usual._NIL;
		XSharp.__Usual uExtra = (x != null && x.Length >= 4) ? x[3] : XSharp.__Usual._NIL;
		string cTmpVar = "";

		// The leading Space(0) gives the selector a blank choice, which EditChange uses to clear
		// and disable the AvgMN bounds. The NUMBER entry must match the text EditChange compares
		// against when it switches the bounds to an integer picture.
		oDCAvgMNSLE.TheArray = new XSharp.__Array(new XSharp.__Usual[] { Space(0), "AVERAGE", "MEDIAN", "NUMBER" });
		// The same hint text is used both as ParentMs and as the tooltip.
		cTmpVar =
			"Enter (A)VERAGE, (M)EDIAN or (N)UMBER  Use the Up/Down arrow keys to select.";
		oDCAvgMNSLE.ParentMs = cTmpVar;
		oDCAvgMNSLE.ToolTipText = cTmpVar;
		// Editable is turned off, so the list in TheArray is the source of values, picked with the
		// arrow keys as the hint says.
		oDCAvgMNSLE.Editable = false;

		// Each donor code field gets its matching description control, so FirstCode1 pairs with
		// FirstCode1D, and likewise for the other three.
		oDCFirstCode1SLE.DescControl = oDCFirstCode1DSLE;
		oDCFirstCode2SLE.DescControl = oDCFirstCode2DSLE;
		oDCLastCode1SLE.DescControl = oDCLastCode1DSLE;
		oDCLastCode2SLE.DescControl = oDCLastCode2DSLE;

		// FxHelp is read from oParentWD anew for each assignment, and each entry field listed
		// below gets that same value.
		oDCHigh1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCHigh2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCHighGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLast1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLast2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLastGLER.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCAvgMNSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAvgMN1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAvgMN2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAvgMNGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPeriod1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPeriod2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCPeriodGLER.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCSearch1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSearch2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSearchGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSystem1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSystem2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSystemGLER.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCYear1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCYear2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCYearGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCElection1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCElection2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCElectionGLER.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCFDateBeforeSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFDateAfterSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFirstCode1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFirstCode1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFirstCode2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCFirstCode2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCLDateBeforeSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLDateAfterSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLastCode1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLastCode1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLastCode2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCLastCode2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCDate1ASLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCDate1BSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAmt1GLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAmt1ASLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAmt1BSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		oDCDate2ASLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCDate2BSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAmt2GLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAmt2ASLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCAmt2BSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		// The box starts unchecked. EditFocusChange later enables or disables it from the GLER
		// fields' text.
		oDCRelatedCBX.Checked = false;
		return XSharp.__Usual._NIL;
	}

}
