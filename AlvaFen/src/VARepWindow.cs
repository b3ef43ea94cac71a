/*
 * A parameter window for a Virginia report. XPreShow loads a table of date ranges and report codes
 * into aDates, picking one of two lists by GLOlCANDIDATE, then fills the fields from a saved NOTE
 * record for the current branch or from defaults. While the user edits, EditFocusChange fills the
 * report code from the table when a date range matches it and recomputes the amount forward.
 * ButtonClick shows or hides the sequence number when the amended box changes. PrintDisplay
 * validates the fields, saves them back as one fixed-width string, and drives a VARepPrint object
 * with the controls locked. The fields dRDate1, dRDate2 and nRSequence carry state between these
 * handlers.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using ZipCodes;




public partial class VARepWindow : StateRepWindow
{

	/// <summary>
	/// Input controls for the report parameters; the ones that can be saved are written by
	/// SaveEdits and read back by XPreShow, at fixed positions in one string.
	/// </summary>
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XTextSLE oDCReportCodeSLE;
	protected XTextSLE oDCEntitySLE;
	protected XTextSLE oDCPasswordSLE;
	protected XTextSLE oDCRptYearSLE;
	protected XTextSLE oDCElectYearSLE;
	protected XNumberSLE oDCLastBegBalSLE;
	protected XNumberSLE oDCLastRcptSLE;
	protected XNumberSLE oDCLastDisbSLE;
	protected XNumberSLE oDCAmtFwdSLE;
	protected XNumberSLE oDCLastLoanSLE;
	protected XCheckBox oDCAmendedCBX;
	protected XNumberSLE oDCSequenceSLE;
	protected VO.GroupBox oDCAmendedGB;
	protected VO.CheckBox oDCFinalCBX;
	protected XVendorSLE oDCVendor1SLE;
	protected XDescControl oDCVenDesc1SLE;
	protected XVendorSLE oDCVendor2SLE;
	protected XDescControl oDCVenDesc2SLE;
	protected XVendorSLE oDCVendor3SLE;
	protected XDescControl oDCVenDesc3SLE;
	protected VO.FixedText oDCEntityFx;
	protected VO.FixedText oDCPasswordFx;
	protected VO.FixedText oDCFixedText3;
	protected VO.FixedText oDCElectYearFx;
	protected VO.GroupBox oDCDateGB;
	protected VO.FixedText oDCFixedText4;
	protected VO.FixedText oDCFixedText5;
	protected XFixedText oDCFxReportCode;
	protected VO.FixedText oDCAmtFwdFx;
	/// <summary>
	/// Starts the report through PrintDisplay; EnableDisableControls disables it while a run is in
	/// progress.
	/// </summary>
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	/// <summary>
	/// Progress bar and help text that PrintDisplay hands to the print object, which uses them to
	/// show how the run is going.
	/// </summary>
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxHelp;
	protected XFixedText oDCReceiptsFx;
	protected XFixedText oDCDisbFx;
	/// <summary>
	/// Receipt and disbursement counter captions, passed to the print object through InitCounters
	/// and shown only while a report runs.
	/// </summary>
	protected XFixedText oDCFxReceipts;
	protected XFixedText oDCFxDisb;
	protected XFixedText oDCSequenceFx;
	protected VO.GroupBox oDCPriorGB;
	protected VO.GroupBox oDCDepositoryGB;
	protected VO.FixedText oDCLastBegBalFx;
	protected VO.FixedText oDCLastRcptFx;
	protected VO.FixedText oDCLastDisbFx;
	protected VO.FixedText oDCLastLoanFx;

private string cDateCode;
/// <summary>
/// Rows of {start date, end date, report code}, rebuilt by each XPreShow call; EditFocusChange and
/// XValidDates scan it, so XPreShow must run before either of them.
/// </summary>
private __Array aDates;
/// <summary>
/// Date range recorded the last time a date field lost focus. EditFocusChange compares against it
/// so that a report code the user typed is only cleared when the dates actually change.
/// </summary>
private __Date dRDate1;
private __Date dRDate2;
/// <summary>
/// Last sequence number entered. ButtonClick puts it back in the field when the amended box is
/// checked again after being cleared.
/// </summary>
private uint nRSequence;


/// <summary>
/// Each of these properties returns the control object itself, not its current value.
/// </summary>
public virtual __Usual AmendedCBX { get {
  return oDCAmendedCBX;
} }
public virtual __Usual AmtFwdSLE { get {
  return oDCAmtFwdSLE;
} }
/// <summary>
/// Always returns three elements, the right-trimmed texts of the three vendor description controls
/// in order; a blank description gives an empty string in its slot.
/// </summary>
public virtual __Usual BankVendors { get {
  __Array aVendors = new __Array(new __Usual[0]) ;
  XSharp.RT.Functions.AAdd(aVendors, (__Usual)XSharp.Core.Functions.RTrim((string)oDCVenDesc1SLE.Buffer)) ;
  XSharp.RT.Functions.AAdd(aVendors, (__Usual)XSharp.Core.Functions.RTrim((string)oDCVenDesc2SLE.Buffer)) ;
  XSharp.RT.Functions.AAdd(aVendors, (__Usual)XSharp.Core.Functions.RTrim((string)oDCVenDesc3SLE.Buffer)) ;
  return (__Usual)aVendors ;
} }
public virtual __Usual Date1SLE { get {
  return oDCDate1SLE;
} }
public virtual __Usual Date2SLE { get {
  return oDCDate2SLE;
} }
public virtual __Usual ElectYearSLE { get {
  return oDCElectYearSLE;
} }
public virtual __Usual EntitySLE { get {
  return oDCEntitySLE;
} }
public virtual __Usual FinalCBX { get {
  return oDCFinalCBX;
} }
public virtual __Usual LastBegBalSLE { get {
  return oDCLastBegBalSLE;
} }
public virtual __Usual LastDisbSLE { get {
  return oDCLastDisbSLE;
} }
public virtual __Usual LastLoanSLE { get {
  return oDCLastLoanSLE;
} }
public virtual __Usual LastRcptSLE { get {
  return oDCLastRcptSLE;
} }
public virtual __Usual PasswordSLE { get {
  return oDCPasswordSLE;
} }
public virtual __Usual ReportCodeSLE { get {
  return oDCReportCodeSLE;
} }
public virtual __Usual RptYearSLE { get {
  return oDCRptYearSLE;
} }
public virtual __Usual SequenceSLE { get {
  return oDCSequenceSLE;
} }
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"oControlEvent"})]
 public override __Usual ButtonClick(params __Usual[] x) {
__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL ;
object oEvent = __Usual.ToObject(oControlEvent) ;
VO.Control oControl = oEvent == null ? null : (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control")) ;
base.ButtonClick(new __Usual[] {oControlEvent}) ;
if ((bool)SkipEdit)
{
return __Usual._NIL ;
}
if ((__Symbol)oControl.NameSym == FormSymbols._amendedcbx)
{
if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, (__Usual)true))
{
oDCSequenceFx.Enable() ;
oDCSequenceSLE.Enable() ;
oDCSequenceSLE.Buffer=(__Usual)nRSequence ;
}
else
{
oDCSequenceSLE.Buffer=(__Usual)0 ;
oDCSequenceFx.Disable() ;
oDCSequenceSLE.Disable() ;

}
}
return __Usual._NIL ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"oEditFocusChangeEvent"})]
 public override __Usual EditFocusChange(params __Usual[] x) {
__Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL ;
DateRangeKey oRange = new DateRangeKey() ;
object oEvent = __Usual.ToObject(oEditFocusChangeEvent) ;
VO.Control oControl = oEvent == null ? null : (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oEvent, "Control")) ;
base.EditFocusChange(new __Usual[] {oEditFocusChangeEvent}) ;
if (lSkipEdit)
{
return __Usual._NIL ;
}
if (!(bool)XSharp.RT.Functions.IVarGet(oEvent, "GotFocus"))
{
if ((__Symbol)oControl.NameSym == FormSymbols._date1sle || (__Symbol)oControl.NameSym == FormSymbols._date2sle)
{
oRange.dDate1 =(__Date)oDCDate1SLE.Buffer ;
oRange.dDate2 =(__Date)oDCDate2SLE.Buffer ;
// The lookup runs only when both dates are filled; the recorded range below is updated either way.
if (!XSharp.RT.Functions.Empty(oRange.dDate1) && !XSharp.RT.Functions.Empty(oRange.dDate2))
{
// AScan returns a 1-based position, with 0 meaning no row has exactly this start and end date. A
// range that only overlaps a row does not match.
uint nPos = XSharp.RT.Functions.AScan(aDates, new CodeBlock(new ValueConverter<__Usual, __Usual>(oRange.MatchesKeyRange), " { |x| x[1] = dDate1  .AND. x[2] = dDate2 }")) ;
if (nPos != 0)
{
// Converts the 1-based position to the 0-based index. Column 2 is the code, so with the
// non-candidate table, a start and end that equal its second row fill in that row's code.
oDCReportCodeSLE.Buffer=aDates[(int)nPos - 1, 2] ;
}
else
{
// No table row matched. The code is cleared only if the range differs from the one last recorded,
// so leaving a date field without changing the dates keeps a hand-entered code.
if (oRange.dDate1 != dRDate1 || oRange.dDate2 != dRDate2)
{
oDCReportCodeSLE.Buffer=XSharp.Core.Functions.Space(0) ;
}

}
}
dRDate1=oRange.dDate1 ;
dRDate2=oRange.dDate2 ;
}
else
{
if ((__Symbol)oControl.NameSym == FormSymbols._sequencesle)
{
nRSequence=(uint)oDCSequenceSLE.Buffer ;
}
else
{
if ((__Symbol)oControl.NameSym == FormSymbols._lastbegbalsle || (__Symbol)oControl.NameSym == FormSymbols._lastrcptsle || (__Symbol)oControl.NameSym == FormSymbols._lastdisbsle)
{
// The amount forward is beginning balance plus receipts minus disbursements. For example, 1000 +
// 250 - 400 gives 850. The loan field is not part of the sum.
oDCAmtFwdSLE.Buffer=oDCLastBegBalSLE.Buffer+oDCLastRcptSLE.Buffer-oDCLastDisbSLE.Buffer ;
}

}
}
}
return __Usual._NIL ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"nParAct"})]
 public virtual __Usual EnableDisableControls(params __Usual[] x) {
__Usual nAct = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL ;
if (__Usual.__InexactEquals(nAct, (__Usual)0))
{
oDCDate1SLE.Disable() ;
oDCDate2SLE.Disable() ;
oDCReportCodeSLE.Disable() ;
oDCEntitySLE.Disable() ;
oDCPasswordSLE.Disable() ;
oDCRptYearSLE.Disable() ;
oDCElectYearSLE.Disable() ;
oDCFinalCBX.Disable() ;
oDCAmendedCBX.Disable() ;
oDCSequenceSLE.Disable() ;
oDCAmendedGB.Disable() ;
oDCLastBegBalSLE.Disable() ;
oDCLastRcptSLE.Disable() ;
oDCLastDisbSLE.Disable() ;
oDCAmtFwdSLE.Disable() ;
oDCLastLoanSLE.Disable() ;
oDCVendor1SLE.Disable() ;
oDCVenDesc1SLE.Disable() ;
oDCVendor2SLE.Disable() ;
oDCVenDesc2SLE.Disable() ;
oDCVendor3SLE.Disable() ;
oDCVenDesc3SLE.Disable() ;
oDCDateGB.Disable() ;
oCCPBDisplay.Disable() ;
oDCPrintBar.Show() ;
oDCReceiptsFx.Show() ;
oDCDisbFx.Show() ;
oDCFxReceipts.Show() ;
oDCFxDisb.Show() ;
}
else
{
oDCDate1SLE.Enable() ;
oDCDate2SLE.Enable() ;
oDCReportCodeSLE.Enable() ;
oDCEntitySLE.Enable() ;
oDCPasswordSLE.Enable() ;
oDCRptYearSLE.Enable() ;
oDCElectYearSLE.Enable() ;
oDCFinalCBX.Enable() ;
oDCAmendedCBX.Enable() ;
// The sequence field is re-enabled only when the amended box is checked, matching the state
// ButtonClick sets.
if (__Usual.__InexactEquals(oDCAmendedCBX.Checked, (__Usual)true))
{
oDCSequenceSLE.Enable() ;
}
oDCAmendedGB.Enable() ;
oDCLastBegBalSLE.Enable() ;
oDCLastRcptSLE.Enable() ;
oDCLastDisbSLE.Enable() ;
oDCAmtFwdSLE.Enable() ;
oDCLastLoanSLE.Enable() ;
oDCVendor1SLE.Enable() ;
oDCVenDesc1SLE.Enable() ;
oDCVendor2SLE.Enable() ;
oDCVenDesc2SLE.Enable() ;
oDCVendor3SLE.Enable() ;
oDCVenDesc3SLE.Enable() ;
oDCDateGB.Enable() ;
oCCPBDisplay.Enable() ;
oDCPrintBar.Hide() ;
oDCReceiptsFx.Hide() ;
oDCDisbFx.Hide() ;
oDCFxReceipts.Hide() ;
oDCFxDisb.Hide() ;

}
return __Usual._NIL ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {"oWindow", "iCtlID", "uExtra"})]
 public override __Usual PostInit(params __Usual[] x) {
oDCVendor1SLE.DescCtrl=oDCVenDesc1SLE ;
oDCVendor2SLE.DescCtrl=oDCVenDesc2SLE ;
oDCVendor3SLE.DescCtrl=oDCVenDesc3SLE ;
oDCDate1SLE.ParentFx=oDCFxHelp ;
oDCDate2SLE.ParentFx=oDCFxHelp ;
oDCReportCodeSLE.ParentFx=oDCFxHelp ;
oDCEntitySLE.ParentFx=oDCFxHelp ;
oDCPasswordSLE.ParentFx=oDCFxHelp ;
oDCRptYearSLE.ParentFx=oDCFxHelp ;
oDCElectYearSLE.ParentFx=oDCFxHelp ;
oDCSequenceSLE.ParentFx=oDCFxHelp ;
oDCLastBegBalSLE.ParentFx=oDCFxHelp ;
oDCLastRcptSLE.ParentFx=oDCFxHelp ;
oDCLastDisbSLE.ParentFx=oDCFxHelp ;
oDCAmtFwdSLE.ParentFx=oDCFxHelp ;
oDCVendor1SLE.ParentFx=oDCFxHelp ;
oDCVendor2SLE.ParentFx=oDCFxHelp ;
oDCVendor3SLE.ParentFx=oDCFxHelp ;
oDCVenDesc1SLE.ParentFx=oDCFxHelp ;
oDCVenDesc2SLE.ParentFx=oDCFxHelp ;
oDCVenDesc3SLE.ParentFx=oDCFxHelp ;
return __Usual._NIL ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
 public override __Usual PrintDisplay(params __Usual[] x) {
// lStartPrn stays set for the whole run, so a second click during printing returns at once.
if (lStartPrn)
{
return false ;
}
if (!(bool)XValidFields())
{
return false ;
}
// Settings are saved after validation passes and before the files are opened, so they persist even
// if opening fails and the window closes.
SaveEdits() ;
if (!(bool)OpenFiles(3))
{
CloseWindow() ;
return false ;
}
// Locks the form before the run. The flag is cleared and the controls are unlocked after the run,
// whether or not the print object was valid.
EnableDisableControls(0) ;
lStartPrn=true ;
oDCFxHelp.Buffer="Generating Report" ;
oCCPBDisplay.Disable() ;
oDCFxHelp.Buffer=XSharp.Core.Functions.Space(0) ;
// Report number handed to the print object together with the title and the output device.
nReportNo=326 ;
oPrintWindow=new VARepPrint(new __Usual((object)this) ,(__Usual)"Virginia Report" ,sOutDevice ,nReportNo ) ;
// Messages are sent by name. After the validity check, the print object receives the open files
// and progress controls, then the counter captions, then runs, and is destroyed last.
if ((bool)XSharp.RT.Functions.__InternalSend(new __Usual((object)oPrintWindow), "IsValid", new __Usual[0]))
{
XSharp.RT.Functions.__InternalSend(new __Usual((object)oPrintWindow), "InitValues", new __Usual[] {new __Usual((object)oIvMaster), new __Usual((object)oIvMastr2), new __Usual((object)MasterSupFile), new __Usual((object)ElleliaFile), new __Usual((object)oIvRopnKsh), new __Usual((object)ExpenseFile), new __Usual((object)oIvLogHis), new __Usual((object)ComFile), new __Usual((object)oDCPrintBar), new __Usual((object)oDCFxHelp)}) ;
XSharp.RT.Functions.__InternalSend(new __Usual((object)oPrintWindow), "InitCounters", new __Usual[] {new __Usual((object)oDCFxReceipts), new __Usual((object)oDCFxDisb)}) ;
XSharp.RT.Functions.__InternalSend(new __Usual((object)oPrintWindow), "StartPrinting", new __Usual[] {(__Usual)true}) ;
XSharp.RT.Functions.__InternalSend(new __Usual((object)oPrintWindow), "Destroy", new __Usual[0]) ;
}
else
{
ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption) ;
}
lStartPrn=false ;
EnableDisableControls(1) ;
// Returns true once a run has been attempted, even when the print object was not valid; it returns
// false only for the early exits above.
return true ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
 public override __Usual SaveEdits(params __Usual[] x) {
// Packs the form into one fixed-width string under a branch-based key. XPreShow reads it back by
// the same positions, so any change to a width or to the order must be made in both places.
string cKey ;
string cStr ;
{
// Builds the branch part of the key: branch number 7 becomes "  7" from Str2, then "7" after
// LTrim, then "___7" after padding to four with underscores, giving "VA___7".
cKey="VA"+XSharp.RT.Functions.PadL((__Usual)XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)GLOnBRANCHNO, 3)), 4, "_") ;
// Positions: the two dates in DToS form (1-8 and 9-16), code 17-26, entity 27-38, report year
// 39-42 and election year 43-46.
cStr=XSharp.RT.Functions.DToS((__Date)oDCDate1SLE.Buffer)+XSharp.RT.Functions.DToS((__Date)oDCDate2SLE.Buffer) ;
cStr+=XSharp.RT.Functions.PadR(oDCReportCodeSLE.Buffer, 10, " ") ;
cStr+=XSharp.RT.Functions.PadR(oDCEntitySLE.Buffer, 12, " ") ;
cStr+=XSharp.RT.Functions.PadR(oDCRptYearSLE.Buffer, 4, " ") ;
cStr+=XSharp.RT.Functions.PadR(oDCElectYearSLE.Buffer, 4, " ") ;
// Five amounts, each 10 characters wide with 2 decimals, starting at 47, 57, 67, 77 and 87.
cStr+=XSharp.RT.Functions.Str3((__Float)oDCLastBegBalSLE.Buffer, 10, 2) ;
cStr+=XSharp.RT.Functions.Str3((__Float)oDCLastRcptSLE.Buffer, 10, 2) ;
cStr+=XSharp.RT.Functions.Str3((__Float)oDCLastDisbSLE.Buffer, 10, 2) ;
cStr+=XSharp.RT.Functions.Str3((__Float)oDCAmtFwdSLE.Buffer, 10, 2) ;
cStr+=XSharp.RT.Functions.Str3((__Float)oDCLastLoanSLE.Buffer, 10, 2) ;
// Amended flag at 97, sequence at 98-100, final flag at 101, and vendor codes at 102, 108 and 114,
// six characters each, for a total length of 119. The password is not stored.
cStr+=__Usual.__InexactEquals(oDCAmendedCBX.Checked, (__Usual)true) ? "X" : XSharp.Core.Functions.Space(1) ;
cStr+=XSharp.RT.Functions.Str2((__Float)oDCSequenceSLE.Buffer, 3) ;
cStr+=__Usual.__InexactEquals(oDCFinalCBX.Checked, (__Usual)true) ? "X" : XSharp.Core.Functions.Space(1) ;
cStr+=XSharp.RT.Functions.PadR(oDCVendor1SLE.Buffer, 6, " ")+XSharp.RT.Functions.PadR(oDCVendor2SLE.Buffer, 6, " ")+XSharp.RT.Functions.PadR(oDCVendor3SLE.Buffer, 6, " ") ;
// Trailing blanks are trimmed before saving; XPreShow pads the text back to 119 characters before
// slicing it.
ZipCodes.Functions.XSaveNote("F" ,cKey ,XSharp.Core.Functions.Trim( cStr ) ,oIvNoteKsh ) ;
}
return __Usual._NIL ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
 public override __Usual XPreShow(params __Usual[] x) {
// Prepares the window before it is shown. It returns false without loading anything if the NOTE
// file cannot be opened, and true once the fields and baselines are set.
string cKey;
string cStr;
// Rebuilt on every call so that it matches the current GLOlCANDIDATE setting.
aDates=new __Array(new __Usual[0]) ;
if (GLOlCANDIDATE)
{
// CToD parses these mm/dd/yyyy literals according to the current date format setting. Some rows
// overlap or share a start date, and AScan takes the first row that matches both dates exactly.
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2004"), XSharp.RT.Functions.CToD("12/31/2004"), "JANPJ18_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2005"), XSharp.RT.Functions.CToD("03/31/2005"), "APRN15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("04/01/2005"), XSharp.RT.Functions.CToD("06/01/2005"), "JUNN06_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("06/02/2005"), XSharp.RT.Functions.CToD("06/30/2005"), "JULN15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2005"), XSharp.RT.Functions.CToD("08/31/2005"), "SEPN15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("09/01/2005"), XSharp.RT.Functions.CToD("09/30/2005"), "OCTN15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/01/2005"), XSharp.RT.Functions.CToD("10/26/2005"), "OCTN31_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/27/2005"), XSharp.RT.Functions.CToD("12/02/2005"), "DECN08_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("12/03/2005"), XSharp.RT.Functions.CToD("12/31/2005"), "JANN15_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2005"), XSharp.RT.Functions.CToD("06/30/2005"), "JUL15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2005"), XSharp.RT.Functions.CToD("12/31/2005"), "JAN15_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2006"), XSharp.RT.Functions.CToD("06/30/2006"), "JUL17_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2006"), XSharp.RT.Functions.CToD("12/31/2006"), "JAN16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2007"), XSharp.RT.Functions.CToD("06/30/2007"), "JUL16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2007"), XSharp.RT.Functions.CToD("12/31/2007"), "JAN15_08"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2007"), XSharp.RT.Functions.CToD("03/31/2007"), "APRN16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("04/01/2007"), XSharp.RT.Functions.CToD("05/30/2007"), "JUNN04_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("05/31/2007"), XSharp.RT.Functions.CToD("06/30/2007"), "JULN16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2007"), XSharp.RT.Functions.CToD("08/31/2007"), "SEPN17_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("09/01/2007"), XSharp.RT.Functions.CToD("09/30/2007"), "OCTN16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/01/2007"), XSharp.RT.Functions.CToD("10/24/2007"), "OCTN29_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/25/2007"), XSharp.RT.Functions.CToD("11/29/2007"), "DECN05_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("11/30/2007"), XSharp.RT.Functions.CToD("12/31/2007"), "JANN15_08"}));
}
else
{
// This list has two rows with the same code but different ranges, so either range fills in that
// code.
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2005"), XSharp.RT.Functions.CToD("03/31/2005"), "APRP15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("04/01/2005"), XSharp.RT.Functions.CToD("06/30/2005"), "JULP15_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2005"), XSharp.RT.Functions.CToD("09/30/2005"), "OCTP17_05"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2005"), XSharp.RT.Functions.CToD("12/31/2005"), "JANP17_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/01/2005"), XSharp.RT.Functions.CToD("12/31/2005"), "JANP17_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2006"), XSharp.RT.Functions.CToD("03/31/2006"), "APRP17_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("04/01/2006"), XSharp.RT.Functions.CToD("06/30/2006"), "JULP17_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2006"), XSharp.RT.Functions.CToD("09/30/2006"), "OCTP17_06"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/01/2006"), XSharp.RT.Functions.CToD("12/31/2006"), "JANP16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("01/01/2007"), XSharp.RT.Functions.CToD("03/31/2007"), "APRP16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("04/01/2007"), XSharp.RT.Functions.CToD("06/30/2007"), "JULP16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("07/01/2007"), XSharp.RT.Functions.CToD("09/30/2007"), "OCTP16_07"}));
XSharp.RT.Functions.AAdd(aDates, new __Array(new __Usual[] {XSharp.RT.Functions.CToD("10/01/2007"), XSharp.RT.Functions.CToD("12/31/2007"), "JANP15_08"}));
}
// Opens the NOTE table, whose saved settings SaveEdits later writes through oIvNoteKsh.
oIvNoteKsh=new XUseFile(new __Usual[] {"NOTE","NOTE",true,false,7} ) ;
if (!(bool)oIvNoteKsh.Used)
{
return false ;
}
oIvNoteKsh.SetOrder("FILE") ;
// The same branch key as SaveEdits, with "F" in front, which matches the "F" that SaveEdits passes
// to XSaveNote.
cKey="FVA"+XSharp.RT.Functions.PadL((__Usual)XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((__Float)GLOnBRANCHNO, 3)), 4, "_") ;
if ((bool)oIvNoteKsh.Seek(new __Usual[] {cKey,false,false}))
{
// Padding to 119 lets a shorter saved record be sliced safely. Missing amounts read as 0, missing
// dates come back empty, and missing flags leave the boxes unchecked.
cStr=XSharp.RT.Functions.PadR((__Usual)XSharp.Core.Functions.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 119, " ") ;
oDCDate1SLE.Buffer=XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3( cStr, 1, 8)) ;
oDCDate2SLE.Buffer=XSharp.RT.Functions.SToD(XSharp.Core.Functions.SubStr3( cStr, 9, 8)) ;
oDCReportCodeSLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 17, 10)) ;
oDCEntitySLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 27, 12)) ;
oDCRptYearSLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 39, 4)) ;
oDCElectYearSLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 43, 4)) ;
oDCLastBegBalSLE.Buffer=XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3( cStr, 47, 10)) ;
oDCLastRcptSLE.Buffer=XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3( cStr, 57, 10)) ;
oDCLastDisbSLE.Buffer=XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3( cStr, 67, 10)) ;
oDCAmtFwdSLE.Buffer=XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3( cStr, 77, 10)) ;
oDCLastLoanSLE.Buffer=XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3( cStr, 87, 10)) ;
oDCAmendedCBX.Checked=XSharp.RT.Functions.__StringEquals( XSharp.Core.Functions.SubStr3( cStr, 97, 1),"X") ;
oDCSequenceSLE.Buffer=XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3( cStr, 98, 3)) ;
oDCFinalCBX.Checked=XSharp.RT.Functions.__StringEquals( XSharp.Core.Functions.SubStr3( cStr, 101, 1),"X") ;
oDCVendor1SLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 102, 6)) ;
oDCVendor2SLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 108, 6)) ;
oDCVendor3SLE.Buffer=XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3( cStr, 114, 6)) ;
}
else
{
// With no saved record, the range defaults to January 1 of the current year through today, with
// zero amounts and blank vendors.
oDCDate1SLE.Buffer=XSharp.RT.Functions.CToD("01/01/"+XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), 4)) ;
oDCDate2SLE.Buffer=XSharp.RT.Functions.Today() ;
oDCReportCodeSLE.Buffer=XSharp.Core.Functions.Space(0) ;
oDCRptYearSLE.Buffer=XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today()), 4) ;
oDCElectYearSLE.Buffer="0" ;
oDCLastBegBalSLE.Buffer= 0 ;
oDCLastRcptSLE.Buffer= 0 ;
oDCLastDisbSLE.Buffer= 0 ;
oDCAmtFwdSLE.Buffer= 0 ;
oDCLastLoanSLE.Buffer= 0 ;
oDCAmendedCBX.Checked=false ;
oDCSequenceSLE.Buffer= 0 ;
oDCFinalCBX.Checked=false ;
oDCVendor1SLE.Buffer=XSharp.Core.Functions.Space(0) ;
oDCVendor2SLE.Buffer=XSharp.Core.Functions.Space(0) ;
oDCVendor3SLE.Buffer=XSharp.Core.Functions.Space(0) ;
}
// An entity that is empty after loading is filled from the current branch record, found by its
// record number.
if (XSharp.RT.Functions.Empty(oDCEntitySLE.Buffer))
{
GLOoIVBRANCH.GoTo(GLOnBRNRECNO) ;
oDCEntitySLE.Buffer=XSharp.Core.Functions.Trim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)) ;
}
// Records the loaded values as the baseline, so the first time a date field loses focus it does
// not clear a loaded report code.
dRDate1=(__Date)oDCDate1SLE.Buffer ;
dRDate2=(__Date)oDCDate2SLE.Buffer ;
nRSequence=(uint)oDCSequenceSLE.Buffer ;
EnableDisableControls(1) ;
return true ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
public virtual __Usual XValidDates(params __Usual[] x) {
DateRangeProbe oProbe = new DateRangeProbe();
// This local hides the field of the same name; the message text is built here.
string cDateCode = "";
oProbe.dDate1=(__Date)oDCDate1SLE.Buffer;
oProbe.dDate2=(__Date)oDCDate2SLE.Buffer;
if (XSharp.RT.Functions.Empty(oProbe.dDate1))
{
ZipCodes.Functions.MsgBox("You must enter a starting date.","Missing Date") ;
oDCDate1SLE.SetFocus() ;
return false ;
}
if (XSharp.RT.Functions.Empty(oProbe.dDate2))
{
ZipCodes.Functions.MsgBox("You must enter an ending date.","Missing Date") ;
oDCDate2SLE.SetFocus() ;
return false ;
}
uint nPos = XSharp.RT.Functions.AScan(aDates, new CodeBlock(new ValueConverter<__Usual, __Usual>(oProbe.MatchesProbeRange), " { |x| x[1] = dDate1  .AND. x[2] = dDate2 }")) ;
if (nPos == 0)
{
cDateCode="The system could not identify a report code for the dates that were entered.  Here are the dates and the corresponding report codes established by the Virginia State Board of Elections:\r\n\r\n" ;
for (uint n=1; n <= XSharp.RT.Functions.ALen(aDates); n++)
{
// One line per row: start, end, two spaces and the code, with dates shown by DToC in the current
// date format.
cDateCode=(string)(cDateCode+XSharp.RT.Functions.DToC((__Date)aDates[(int)n - 1, 0])+" to "+XSharp.RT.Functions.DToC((__Date)aDates[(int)n - 1, 1])+XSharp.Core.Functions.Space(2)+aDates[(int)n - 1, 2]+"\r\n");
}
cDateCode+="\r\nDo you wish to continue?" ;
// Answering no sends focus back to the start date and fails validation; answering yes accepts the
// unlisted range.
if (!ZipCodes.Functions.YesNoBox(cDateCode,"Potentially Invalid Dates"))
{
oDCDate1SLE.SetFocus() ;
return false ;
}
}
return true ;
}
[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
public virtual __Usual XValidFields(params __Usual[] x) {
if (!(bool)XValidDates())
{
return false ;
}
return true ;
}

/// <summary>
/// Carries the pair of dates for the AScan predicate in EditFocusChange. The string given to the
/// CodeBlock only describes the predicate, and this method does the comparing.
/// </summary>
private sealed class DateRangeKey
{
public __Date dDate1;
public __Date dDate2;
internal __Usual MatchesKeyRange(__Usual x)
{
// Elements 0 and 1 of a table row are its start and end dates; both must equal the held pair.
return __Usual.__InexactEquals(((IIndexer)x)[0], dDate1) && __Usual.__InexactEquals(((IIndexer)x)[1], dDate2);
}
}

/// <summary>
/// The same comparison, holding the pair for the scan in XValidDates.
/// </summary>
private sealed class DateRangeProbe
{
public __Date dDate1;
public __Date dDate2;
internal __Usual MatchesProbeRange(__Usual x)
{
return __Usual.__InexactEquals(((IIndexer)x)[0], dDate1) && __Usual.__InexactEquals(((IIndexer)x)[1], dDate2);
}
}

}
