/*
 * Runs a precinct count report for one county and the checked items among up to 24 choices, with
 * each choice labelled from the global set-system record. Before the window shows, XPreShow opens
 * the MASTER file, set to COUNTY order, and the PCT file, and it refuses the window if either
 * fails to open. PostInit then labels and shows only the checkboxes whose code on that record is
 * not empty. When a run is requested, PrintDisplay blocks re-entry with lStartPrn, disables the
 * inputs, builds a heading list from the checked boxes and hands it to a PctCountPrint object with
 * the county, both open files and the progress controls. It then re-enables the inputs.
 * XWindowAxit closes whichever of the two files was opened.
 */
using XSharp;
using VO;

public partial class PctCountWin : XDataWindow
{
	/// <summary>
	/// County entry field. XPreShow links it to oDCCountyDSLE as its description control and points
	/// both at oDCFxHelp. PrintDisplay passes its Buffer, right-padded to three characters, to the
	/// print object.
	/// </summary>
	protected XCountySLE oDCCountySLE;
	protected XDescControl oDCCountyDSLE;
	protected global::VO.GroupBox oDCCountyGB;
	/// <summary>
	/// Checkbox n is tied to set-system field _dfe n by number in both PostInit and CreateHeading,
	/// and n is also stored in each heading row. Keep that numbering consistent in both methods
	/// when changing a box or its field.
	/// </summary>
	protected global::VO.CheckBox oDCVH1CBX;
	protected global::VO.CheckBox oDCVH2CBX;
	protected global::VO.CheckBox oDCVH3CBX;
	protected global::VO.CheckBox oDCVH4CBX;
	protected global::VO.CheckBox oDCVH5CBX;
	protected global::VO.CheckBox oDCVH6CBX;
	protected global::VO.CheckBox oDCVH7CBX;
	protected global::VO.CheckBox oDCVH8CBX;
	protected global::VO.CheckBox oDCVH9CBX;
	protected global::VO.CheckBox oDCVH10CBX;
	protected global::VO.CheckBox oDCVH11CBX;
	protected global::VO.CheckBox oDCVH12CBX;
	protected global::VO.CheckBox oDCVH13CBX;
	protected global::VO.CheckBox oDCVH14CBX;
	protected global::VO.CheckBox oDCVH15CBX;
	protected global::VO.CheckBox oDCVH16CBX;
	protected global::VO.CheckBox oDCVH17CBX;
	protected global::VO.CheckBox oDCVH18CBX;
	protected global::VO.CheckBox oDCVH19CBX;
	protected global::VO.CheckBox oDCVH20CBX;
	protected global::VO.CheckBox oDCVH21CBX;
	protected global::VO.CheckBox oDCVH22CBX;
	protected global::VO.CheckBox oDCVH23CBX;
	protected global::VO.CheckBox oDCVH24CBX;
	/// <summary>
	/// The turnout controls are only enabled and disabled here, together with the other inputs.
	/// </summary>
	protected global::VO.FixedText oDCTurnoutFx;
	protected global::VO.GroupBox oDCTurnoutGB;
	/// <summary>
	/// Display and Browse are disabled while a report runs, so a second run cannot be started from
	/// them. The cancel button is not toggled by EnableDisableControls, so it keeps its state
	/// during a run.
	/// </summary>
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBBrowse;
	protected XPushButton oCCPBCancelAbort;
	/// <summary>
	/// Shown only while the inputs are disabled for a run. PrintDisplay passes it to the print
	/// object, which can advance it.
	/// </summary>
	protected XProgressBar oDCPrintBar;
	/// <summary>
	/// Shared help text. XPreShow makes it the ParentFx of the county controls, and PrintDisplay
	/// passes it to the print object.
	/// </summary>
	protected XFixedText oDCFxHelp;
	/// <summary>
	/// Builds the heading list from the checked boxes. Each row is {code, n}, where code is the
	/// first three characters of set-system field _dfe n. Rows follow checkbox order, so checking
	/// boxes 2 and 5 gives {{code2, 2}, {code5, 5}}. When no box is checked the array is empty, and
	/// a new array is built on every call.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual CreateHeading(params __Usual[] args)
	{
		var aHead = new __Array(new __Usual[0]);   // Array to store headings
		// Each box is tested on its own, so any mix of boxes can be checked. An unchecked box adds
		// no row, which leaves no gap in the array.
		if ((__Usual)oDCVH1CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe1),1,3), 1 }));
		}
		if ((__Usual)oDCVH2CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe2),1,3), 2 }));
		}
		if ((__Usual)oDCVH3CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe3),1,3), 3 }));
		}
		if ((__Usual)oDCVH4CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe4),1,3), 4 }));
		}
		if ((__Usual)oDCVH5CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe5),1,3), 5 }));
		}
		if ((__Usual)oDCVH6CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe6),1,3), 6 }));
		}
		if ((__Usual)oDCVH7CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe7),1,3), 7 }));
		}
		if ((__Usual)oDCVH8CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe8),1,3), 8 }));
		}
		if ((__Usual)oDCVH9CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe9),1,3), 9 }));
		}
		if ((__Usual)oDCVH10CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe10),1,3), 10 }));
		}
		if ((__Usual)oDCVH11CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe11),1,3), 11 }));
		}
		if ((__Usual)oDCVH12CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe12),1,3), 12 }));
		}
		if ((__Usual)oDCVH13CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe13),1,3), 13 }));
		}
		if ((__Usual)oDCVH14CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe14),1,3), 14 }));
		}
		if ((__Usual)oDCVH15CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe15),1,3), 15 }));
		}
		if ((__Usual)oDCVH16CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe16),1,3), 16 }));
		}
		if ((__Usual)oDCVH17CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe17),1,3), 17 }));
		}
		if ((__Usual)oDCVH18CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe18),1,3), 18 }));
		}
		if ((__Usual)oDCVH19CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe19),1,3), 19 }));
		}
		if ((__Usual)oDCVH20CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe20),1,3), 20 }));
		}
		if ((__Usual)oDCVH21CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe21),1,3), 21 }));
		}
		if ((__Usual)oDCVH22CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe22),1,3), 22 }));
		}
		if ((__Usual)oDCVH23CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe23),1,3), 23 }));
		}
		if ((__Usual)oDCVH24CBX.@Checked == true) {
			XSharp.RT.Functions.AAdd(aHead, new __Array(new __Usual[] { XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe24),1,3), 24 }));
		}
		// The row count decides the fifth argument that PrintDisplay passes to PctCountPrint.
		return aHead;
	
	}

	/// <summary>
	/// Switches the window between run mode and input mode. An argument equal to 0 disables the
	/// county, the checkbox, the turnout and the Display and Browse controls, and it shows the
	/// print bar. Any other value enables the same controls and hides the bar. PrintDisplay calls
	/// it with 0 before printing and with 1 after.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		var nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// The disable list must mirror the enable list below, so a control added to one needs
		// adding to the other.
		if ((__Usual)nParAct == 0) {
			oDCCountySLE.@Disable();
			oDCCountyDSLE.@Disable();
			oDCCountyGB.@Disable();
			oDCVH1CBX.@Disable();
			oDCVH2CBX.@Disable();
			oDCVH3CBX.@Disable();
			oDCVH4CBX.@Disable();
			oDCVH5CBX.@Disable();
			oDCVH6CBX.@Disable();
			oDCVH7CBX.@Disable();
			oDCVH8CBX.@Disable();
			oDCVH9CBX.@Disable();
			oDCVH10CBX.@Disable();
			oDCVH11CBX.@Disable();
			oDCVH12CBX.@Disable();
			oDCVH13CBX.@Disable();
			oDCVH14CBX.@Disable();
			oDCVH15CBX.@Disable();
			oDCVH16CBX.@Disable();
			oDCVH17CBX.@Disable();
			oDCVH18CBX.@Disable();
			oDCVH19CBX.@Disable();
			oDCVH20CBX.@Disable();
			oDCVH21CBX.@Disable();
			oDCVH22CBX.@Disable();
			oDCVH23CBX.@Disable();
			oDCVH24CBX.@Disable();
			oDCTurnoutFx.@Disable();
			oDCTurnoutGB.@Disable();
			oCCPBDisplay.@Disable();
			oCCPBBrowse.@Disable();
			// The bar appears only while the inputs are locked.
			oDCPrintBar.@Show();
		}
		else {
			oDCCountySLE.@Enable();
			oDCCountyDSLE.@Enable();
			oDCCountyGB.@Enable();
			oDCVH1CBX.@Enable();
			oDCVH2CBX.@Enable();
			oDCVH3CBX.@Enable();
			oDCVH4CBX.@Enable();
			oDCVH5CBX.@Enable();
			oDCVH6CBX.@Enable();
			oDCVH7CBX.@Enable();
			oDCVH8CBX.@Enable();
			oDCVH9CBX.@Enable();
			oDCVH10CBX.@Enable();
			oDCVH11CBX.@Enable();
			oDCVH12CBX.@Enable();
			oDCVH13CBX.@Enable();
			oDCVH14CBX.@Enable();
			oDCVH15CBX.@Enable();
			oDCVH16CBX.@Enable();
			oDCVH17CBX.@Enable();
			oDCVH18CBX.@Enable();
			oDCVH19CBX.@Enable();
			oDCVH20CBX.@Enable();
			oDCVH21CBX.@Enable();
			oDCVH22CBX.@Enable();
			oDCVH23CBX.@Enable();
			oDCVH24CBX.@Enable();
			oDCTurnoutFx.@Enable();
			oDCTurnoutGB.@Enable();
			oCCPBDisplay.@Enable();
			oCCPBBrowse.@Enable();
			// Hidden again once the inputs are usable, so the bar is visible only during a run.
			oDCPrintBar.@Hide();
		}
		return __Usual._NIL;
	
	}

	/// <summary>
	/// Sets up the 24 checkboxes from the set-system record. Checkbox n gets a caption and tooltip
	/// and is shown only when the first three characters of field _dfe n are not empty. The caption
	/// is those three characters. The tooltip is the text from the sixth character onward with
	/// trailing spaces removed, so characters 4 and 5 appear in neither. A box whose code is empty
	/// is not touched by this method.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		var oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		var iCtlID = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		var uExtra = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
		// The same three-character code is read again by CreateHeading, so the caption a user sees
		// matches the code placed in the heading row.
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe1),1,3))) {
			oDCVH1CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe1),1,3);
			// SubStr2 from position 6 takes the rest of the field, so a longer field gives a
			// longer tooltip.
			oDCVH1CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe1),6));
			oDCVH1CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe2),1,3))) {
			oDCVH2CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe2),1,3);
			oDCVH2CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe2),6));
			oDCVH2CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe3),1,3))) {
			oDCVH3CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe3),1,3);
			oDCVH3CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe3),6));
			oDCVH3CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe4),1,3))) {
			oDCVH4CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe4),1,3);
			oDCVH4CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe4),6));
			oDCVH4CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe5),1,3))) {
			oDCVH5CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe5),1,3);
			oDCVH5CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe5),6));
			oDCVH5CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe6),1,3))) {
			oDCVH6CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe6),1,3);
			oDCVH6CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe6),6));
			oDCVH6CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe7),1,3))) {
			oDCVH7CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe7),1,3);
			oDCVH7CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe7),6));
			oDCVH7CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe8),1,3))) {
			oDCVH8CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe8),1,3);
			oDCVH8CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe8),6));
			oDCVH8CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe9),1,3))) {
			oDCVH9CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe9),1,3);
			oDCVH9CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe9),6));
			oDCVH9CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe10),1,3))) {
			oDCVH10CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe10),1,3);
			oDCVH10CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe10),6));
			oDCVH10CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe11),1,3))) {
			oDCVH11CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe11),1,3);
			oDCVH11CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe11),6));
			oDCVH11CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe12),1,3))) {
			oDCVH12CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe12),1,3);
			oDCVH12CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe12),6));
			oDCVH12CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe13),1,3))) {
			oDCVH13CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe13),1,3);
			oDCVH13CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe13),6));
			oDCVH13CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe14),1,3))) {
			oDCVH14CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe14),1,3);
			oDCVH14CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe14),6));
			oDCVH14CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe15),1,3))) {
			oDCVH15CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe15),1,3);
			oDCVH15CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe15),6));
			oDCVH15CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe16),1,3))) {
			oDCVH16CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe16),1,3);
			oDCVH16CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe16),6));
			oDCVH16CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe17),1,3))) {
			oDCVH17CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe17),1,3);
			oDCVH17CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe17),6));
			oDCVH17CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe18),1,3))) {
			oDCVH18CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe18),1,3);
			oDCVH18CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe18),6));
			oDCVH18CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe19),1,3))) {
			oDCVH19CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe19),1,3);
			oDCVH19CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe19),6));
			oDCVH19CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe20),1,3))) {
			oDCVH20CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe20),1,3);
			oDCVH20CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe20),6));
			oDCVH20CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe21),1,3))) {
			oDCVH21CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe21),1,3);
			oDCVH21CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe21),6));
			oDCVH21CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe22),1,3))) {
			oDCVH22CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe22),1,3);
			oDCVH22CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe22),6));
			oDCVH22CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe23),1,3))) {
			oDCVH23CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe23),1,3);
			oDCVH23CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe23),6));
			oDCVH23CBX.@Show();
		}
		if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe24),1,3))) {
			oDCVH24CBX.@Caption = XSharp.Core.Functions.SubStr3(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe24),1,3);
			oDCVH24CBX.@ToolTipText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET((__Usual)FormFieldSymbols._dfe24),6));
			oDCVH24CBX.@Show();
		}
		// Each of the 24 blocks is independent, so a blank code in the middle does not stop later
		// boxes from being shown.
		return __Usual._NIL;
	
	}

	/// <summary>
	/// Runs one report. While lStartPrn is set, another call returns false at once and does
	/// nothing. Otherwise the method sets the flag, builds the inputs, creates the print object and
	/// prints. It then clears the flag, re-enables the controls and returns true. It returns true
	/// even when the print object was not valid.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "lBrowser" })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		var lBrowser = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Array aHead;
		var lRetCode = __Usual._NIL;
		// lStartPrn is set for the length of a run and cleared only at the end of the else branch.
		if (lStartPrn) {
			lRetCode = false;
		} else {
			lStartPrn = true;
			// The inputs are locked before the heading list is read, so the checkboxes cannot
			// change during the run.
			this.@EnableDisableControls(0);
			// The print object receives a clone, so it never shares the array built by
			// CreateHeading.
			aHead = XSharp.RT.Functions.AClone((__Array) this.@CreateHeading());
			// Export settings for the run: a file base name and two character columns, BCOUNTY of
			// width 20 and BVOTE of width 5, each with a label.
			cExcelFileName = "PctCount";
			aStructure= new __Array(new __Usual[] {
			new __Array(new __Usual[] {"BCOUNTY","C",20,0, "County"}),
			new __Array(new __Usual[] {"BVOTE","C",5,0, "Vote"})});
			// Report number 201 is passed to the print object's constructor.
			nReportNo = 201;
			// The fifth argument is 2 when there are 17 or more heading rows and 1 otherwise. For
			// example, 16 checked boxes give 1 and 17 give 2.
			oPrintWindow = new PctCountPrint(this, "Precinct Count", sOutDevice, nReportNo, XSharp.RT.Functions.ALen(aHead) >= 17 ? 2 : 1, lBrowser );
			// The print object is only set up and run when IsValid reports true. Otherwise the
			// user is told, using this window's caption.
			if (true == (bool) XSharp.RT.Functions.Send(oPrintWindow, "IsValid")) {
				// Argument order matters because InitValues takes positional arguments. The county
				// is padded with spaces to three characters, so "7" becomes "7  ". The heading
				// array, both open files, the bar and the help text follow.
				XSharp.RT.Functions.Send(oPrintWindow, "InitValues", XSharp.RT.Functions.PadR(oDCCountySLE.@Buffer,3," "),aHead,oIvMaster,oIvPctKsh,oDCPrintBar,oDCFxHelp);
				// StartPrinting runs the report before Destroy releases the print object, so the
				// two calls must stay in this order.
				XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
				XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
			}
			else {
				ZipCodes.Functions.XNotValidPrinterObject((string) this.@Caption );
			}
			// The flag is cleared and the controls re-enabled after both the valid and the invalid
			// branch, so the window is ready for the next run.
			lStartPrn = false;
			this.@EnableDisableControls(1);
			lRetCode = true;
		}
		return lRetCode;
	
	}

	/// <summary>
	/// Opens the data files before the window shows and links the county controls to their
	/// description and help text. Returning false when MASTER is not open means PCT is never
	/// opened. PrintDisplay relies on both fields being set, and MASTER being in COUNTY order, by
	/// the time a run starts.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		// The description control and help text are linked first, so they are in place even when a
		// file fails to open and the method returns early.
		oDCCountySLE.@DescControl = oDCCountyDSLE;
		oDCCountySLE.@ParentFx = oDCFxHelp;
		oDCCountyDSLE.@ParentFx = oDCFxHelp;
		oIvMaster = new XUseFile("MASTER","MASTER",true,false,7);
		if (!oIvMaster.@Used) {
			return false;
		}
		else {
			// MASTER is switched to COUNTY order before any use, and the print object receives it
			// in that order.
			oIvMaster.@SetOrder("COUNTY");
			oIvPctKsh = new XUseFile("PCT","PCT",true,false,7);
			if (!oIvPctKsh.@Used) {
				return false;
			}
		}
		return true;
	
	}

	/// <summary>
	/// Closes the data files on exit. Each file is checked for null, because XPreShow may have
	/// returned before creating PCT, or before either file was opened.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		if (oIvMaster != null) {
			oIvMaster.@Close();
		}
		if (oIvPctKsh != null) {
			oIvPctKsh.@Close();
		}
		return __Usual._NIL;
	}




	/// <summary>
	/// Owned by this window. They are created in XPreShow, lent to the print object during a run
	/// and closed in XWindowAxit.
	/// </summary>
	private XUseFile oIvMaster; 
	private XUseFile oIvPctKsh; 
}
