/*
 * Collects the item filter criteria for a report window. The criteria are twelve code rows, each
 * with a description and a Skip/Exclude pair, a From/To date range, first-date and last-date
 * windows, and an entry date window with a time picker at each end. PostInit binds each code edit
 * to its row's controls, disables the toggles, and sets help text and the time picker defaults.
 * While the user works, ButtonClick keeps each Skip/Exclude pair from both being checked,
 * EditChange recounts filled codes into the shared MatchCount and shows time pickers only beside
 * valid dates, and EditFocusChange keeps From from passing To. EnableDisableControls locks, clears
 * or unlocks the page by mode. XValidFields marks the parent window's sItem, fills open-ended
 * ranges and reconciles with the search tab's all-items box, and read-only properties hand out the
 * input controls as __Usual values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;




using XSharp;
using XSharp.Internal;
using VO;

#pragma warning disable 1591

namespace IxreZo
{
	/// <summary>
	/// This is the item filter tab of the report window. It holds twelve code rows, each with a
	/// description and Skip/Exclude boxes, plus date ranges and an entry date/time window. It
	/// reports whether it is active through the parent window's sItem.
	/// </summary>
	public partial class TabItem : XTabPage
	{

		/// <summary>
		/// Code edit of row 1. PostInit casts it to XDCodeSLE, so the control placed here must be
		/// of that type or the cast throws. Rows 2 to 12 below follow the same four-field pattern
		/// of code, description, Skip and Exclude.
		/// </summary>
		protected XItemSLE oDCCode1SLE; 

		/// <summary>
		/// Description edit of row 1. An edit here also triggers the code recount in EditChange,
		/// but the count itself only reads the code edits.
		/// </summary>
		protected XDescControl oDCCode1DSLE; 

		/// <summary>
		/// Skip box of row 1. ButtonClick clears it when Exclude 1 is checked, and checking it
		/// clears Exclude 1.
		/// </summary>
		protected XCheckBox oDCSkip1CBX; 

		/// <summary>
		/// Exclude box of row 1, the partner of Skip 1 in the one-way clearing rule of ButtonClick.
		/// </summary>
		protected XCheckBox oDCExclude1CBX; 

		protected XItemSLE oDCCode2SLE; 

		protected XDescControl oDCCode2DSLE; 

		protected XCheckBox oDCSkip2CBX; 

		protected XCheckBox oDCExclude2CBX; 

		protected XItemSLE oDCCode3SLE; 

		protected XDescControl oDCCode3DSLE; 

		protected XCheckBox oDCSkip3CBX; 

		protected XCheckBox oDCExclude3CBX; 

		protected XItemSLE oDCCode4SLE; 

		protected XDescControl oDCCode4DSLE; 

		protected XCheckBox oDCSkip4CBX; 

		protected XCheckBox oDCExclude4CBX; 

		protected XItemSLE oDCCode5SLE; 

		protected XDescControl oDCCode5DSLE; 

		protected XCheckBox oDCSkip5CBX; 

		protected XCheckBox oDCExclude5CBX; 

		protected XItemSLE oDCCode6SLE; 

		protected XDescControl oDCCode6DSLE; 

		protected XCheckBox oDCSkip6CBX; 

		protected XCheckBox oDCExclude6CBX; 

		protected XItemSLE oDCCode7SLE; 

		protected XDescControl oDCCode7DSLE; 

		protected XCheckBox oDCSkip7CBX; 

		protected XCheckBox oDCExclude7CBX; 

		protected XItemSLE oDCCode8SLE; 

		protected XDescControl oDCCode8DSLE; 

		protected XCheckBox oDCSkip8CBX; 

		protected XCheckBox oDCExclude8CBX; 

		protected XItemSLE oDCCode9SLE; 

		protected XDescControl oDCCode9DSLE; 

		protected XCheckBox oDCSkip9CBX; 

		protected XCheckBox oDCExclude9CBX; 

		protected XItemSLE oDCCode10SLE; 

		protected XDescControl oDCCode10DSLE; 

		protected XCheckBox oDCSkip10CBX; 

		protected XCheckBox oDCExclude10CBX; 

		protected XItemSLE oDCCode11SLE; 

		protected XDescControl oDCCode11DSLE; 

		protected XCheckBox oDCSkip11CBX; 

		protected XCheckBox oDCExclude11CBX; 

		protected XItemSLE oDCCode12SLE; 

		protected XDescControl oDCCode12DSLE; 

		protected XCheckBox oDCSkip12CBX; 

		protected XCheckBox oDCExclude12CBX; 

		/// <summary>
		/// Shown by EditChange only while more than one code edit holds text; otherwise it is
		/// unchecked and hidden.
		/// </summary>
		protected XCheckBox oDCMatchAllCBX; 

		protected XFixedText10 oDCSkipFx; 

		protected XFixedText10 oDCExcludeFx; 

		protected XGroupBox oDCCodeGB; 

		/// <summary>
		/// From bound of the date range. EditFocusChange pulls it back to To when it is left later
		/// than To, and XValidFields copies it into To when To is blank.
		/// </summary>
		protected XDateSLE oDCDate1SLE; 

		/// <summary>
		/// To bound of the date range. It is pushed up to From when left earlier than From.
		/// </summary>
		protected XDateSLE oDCDate2SLE; 

		/// <summary>
		/// Date-range Skip box, kept exclusive with the date-range Exclude box by ButtonClick and
		/// enabled only by EnableDisableControls.
		/// </summary>
		protected XCheckBox10 oDCDateSkipCBX; 

		protected XCheckBox10 oDCDateExcludeCBX; 

		protected XFixedText10 oDCDateFromFx; 

		protected XFixedText10 oDCDateToFx; 

		protected XGroupBox oDCDatesGB; 

		/// <summary>
		/// First-date window bounds. Unlike the From/To range, nothing here reorders them when
		/// After is later than Before; they are only cleared, toggled and tested for emptiness.
		/// </summary>
		protected XDateSLE oDCFDateAfterSLE; 

		protected XDateSLE oDCFDateBeforeSLE; 

		protected XFixedText10 oDCFirstAfterFx; 

		protected XFixedText10 oDCFirstBeforeFx; 

		protected XGroupBox oDCFirstGB; 

		/// <summary>
		/// Last-date window bounds, handled the same way as the first-date pair.
		/// </summary>
		protected XDateSLE oDCLDateAfterSLE; 

		protected XDateSLE oDCLDateBeforeSLE; 

		protected XFixedText10 oDCLastAfterFx; 

		protected XFixedText10 oDCLastBeforeFx; 

		protected XGroupBox oDCLastGB; 

		/// <summary>
		/// Start of the entry date window. Its time picker and "at" label are visible only while
		/// this text parses as a date.
		/// </summary>
		protected XDateSLE oDCEntryDate1SLE; 

		/// <summary>
		/// Start time picker, formatted and set to 00:00:00 in PostInit.
		/// </summary>
		protected XDateTimePicker oDCEntryTime1SLE; 

		/// <summary>
		/// End of the entry date window. When this equals today's date, EditChange sets its time
		/// picker to the current time.
		/// </summary>
		protected XDateSLE oDCEntryDate2SLE; 

		/// <summary>
		/// End time picker, set to 23:59:59 in PostInit until EditChange moves it to now for a
		/// same-day end date.
		/// </summary>
		protected XDateTimePicker oDCEntryTime2SLE; 

		/// <summary>
		/// Label shown and hidden together with the start time picker.
		/// </summary>
		protected FixedText oDCAt1Fx; 

		/// <summary>
		/// Label shown and hidden together with the end time picker.
		/// </summary>
		protected FixedText oDCAt2Fx; 

		protected FixedText oDCToFX; 

		protected XGroupBox oDCEntryDateGB; 

		protected XCheckBox10 oDCMailDateSkipCBX; 

		protected XCheckBox10 oDCMailDateExcludeCBX; 

		protected XGroupBox oDCQuantityGB; 
		/// <summary>
		/// This count of non-empty code fields is static and shared by every TabItem. EditChange
		/// rewrites it, so the last page edited sets its value.
		/// </summary>
		internal static System.UInt16 MatchCount;
		
		[ClipperCallingConvention(new string[] { "oControlEvent" })]
		
		public override __Usual ButtonClick([CompilerGenerated] params __Usual[] x) {
			// The event object arrives as the first argument. With no arguments it becomes NIL.
			__Usual AC_REL__p = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
			// The clicked control is read late-bound from the event's Control member and cast to
			// VO.Control, so its NameSym can be compared against the form's symbols.
			VO.Control oControl = (VO.Control)__Usual.ToObject(__Usual.ToObject(AC_REL__p) != null ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(AC_REL__p), "Control") : __Usual._NIL);
			// The base handler runs before the pairing logic, so it sees the boxes before any
			// partner is cleared here.
			base.ButtonClick(AC_REL__p);
			// While SkipEdit is set, box changes made by the program do not trigger the
			// partner-clearing below.
			if (SkipEdit) {
				// do nothing
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip1cbx) {
				// Skip and Exclude for the same code are kept mutually exclusive. Checking one
				// clears its partner, while unchecking leaves the partner alone, so both may end
				// up unchecked.
				if (__Usual.__InexactEquals(oDCSkip1CBX.Checked, true)) {
					// Example: Exclude 1 is checked and the user checks Skip 1. Skip 1 now reads
					// true, so Exclude 1 is set to false and only Skip 1 stays checked.
					oDCExclude1CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip2cbx) {
				if (__Usual.__InexactEquals(oDCSkip2CBX.Checked, true)) {
					// Rows 2 to 12 repeat the row 1 rule, and each branch touches only its own
					// row's partner box.
					oDCExclude2CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip3cbx) {
				if (__Usual.__InexactEquals(oDCSkip3CBX.Checked, true)) {
					oDCExclude3CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip4cbx) {
				if (__Usual.__InexactEquals(oDCSkip4CBX.Checked, true)) {
					oDCExclude4CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip5cbx) {
				if (__Usual.__InexactEquals(oDCSkip5CBX.Checked, true)) {
					oDCExclude5CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip6cbx) {
				if (__Usual.__InexactEquals(oDCSkip6CBX.Checked, true)) {
					oDCExclude6CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip7cbx) {
				if (__Usual.__InexactEquals(oDCSkip7CBX.Checked, true)) {
					oDCExclude7CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip8cbx) {
				if (__Usual.__InexactEquals(oDCSkip8CBX.Checked, true)) {
					oDCExclude8CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip9cbx) {
				if (__Usual.__InexactEquals(oDCSkip9CBX.Checked, true)) {
					oDCExclude9CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip10cbx) {
				if (__Usual.__InexactEquals(oDCSkip10CBX.Checked, true)) {
					oDCExclude10CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip11cbx) {
				if (__Usual.__InexactEquals(oDCSkip11CBX.Checked, true)) {
					oDCExclude11CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._skip12cbx) {
				if (__Usual.__InexactEquals(oDCSkip12CBX.Checked, true)) {
					oDCExclude12CBX.Checked = false;
				}
				// Exclude
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude1cbx) {
				// This is the mirror case, where checking Exclude 1 clears Skip 1. Checked is read
				// after the click, so unchecking Exclude 1 leaves Skip 1 as it was.
				if (__Usual.__InexactEquals(oDCExclude1CBX.Checked, true)) {
					oDCSkip1CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude2cbx) {
				if (__Usual.__InexactEquals(oDCExclude2CBX.Checked, true)) {
					oDCSkip2CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude3cbx) {
				if (__Usual.__InexactEquals(oDCExclude3CBX.Checked, true)) {
					oDCSkip3CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude4cbx) {
				if (__Usual.__InexactEquals(oDCExclude4CBX.Checked, true)) {
					oDCSkip4CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude5cbx) {
				if (__Usual.__InexactEquals(oDCExclude5CBX.Checked, true)) {
					oDCSkip5CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude6cbx) {
				if (__Usual.__InexactEquals(oDCExclude6CBX.Checked, true)) {
					oDCSkip6CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude7cbx) {
				if (__Usual.__InexactEquals(oDCExclude7CBX.Checked, true)) {
					oDCSkip7CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude8cbx) {
				if (__Usual.__InexactEquals(oDCExclude8CBX.Checked, true)) {
					oDCSkip8CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude9cbx) {
				if (__Usual.__InexactEquals(oDCExclude9CBX.Checked, true)) {
					oDCSkip9CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude10cbx) {
				if (__Usual.__InexactEquals(oDCExclude10CBX.Checked, true)) {
					oDCSkip10CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude11cbx) {
				if (__Usual.__InexactEquals(oDCExclude11CBX.Checked, true)) {
					oDCSkip11CBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._exclude12cbx) {
				if (__Usual.__InexactEquals(oDCExclude12CBX.Checked, true)) {
					oDCSkip12CBX.Checked = false;
				}
				// Dates
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._dateexcludecbx) {
				// The date-range skip and exclude boxes follow the same one-way rule as the
				// per-code pairs.
				if (__Usual.__InexactEquals(oDCDateExcludeCBX.Checked, true)) {
					// Checking the date-range Exclude box clears the date-range Skip box.
					// Unchecking it changes nothing.
					oDCDateSkipCBX.Checked = false;
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._dateskipcbx) {
				if (__Usual.__InexactEquals(oDCDateSkipCBX.Checked, true)) {
					// Checking the date-range Skip box clears the date-range Exclude box.
					oDCDateExcludeCBX.Checked = false;
				}
			}
			// Returns NIL on every path. A click on any control not listed above passes all tests
			// and changes nothing.
			return __Usual._NIL;
		}
		
		[ClipperCallingConvention(new string[] { "oControlEvent" })]
		
		public override __Usual EditChange([CompilerGenerated] params __Usual[] x) {
			// The event object is taken from the first argument, or NIL when none is passed.
			__Usual AC_REL__p = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
			// uCount is a ref alias of the static MatchCount. Every write below therefore updates
			// the shared value that outlives this page instance, not a local copy.
			ref System.UInt16 uCount = ref MatchCount;
			// oControl is kept as object rather than VO.Control, so each NameSym comparison below
			// is a separate late-bound read.
			object oControl = __Usual.ToObject(__Usual.ToObject(AC_REL__p) != null ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(AC_REL__p), "Control") : __Usual._NIL);
			// The base handler runs first, before any recount or show/hide done here.
			base.EditChange(AC_REL__p);
			// While lSkipEdit is set, programmatic changes neither recount the codes nor toggle
			// the time pickers.
			if (lSkipEdit) {
				// Do nothing
			} else if ((__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code1sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code1dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code2sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code2dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code3sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code3dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code4sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code4dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code5sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code5dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code6sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code6dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code7sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code7dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code8sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code8dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code9sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code9dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code10sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code10dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code11sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code11dsle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code12sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._code12dsle) {
				// The count is rebuilt from scratch on each edit of any code or description field,
				// so clearing a code lowers it. It ranges from 0 to 12, well within UInt16.
				uCount = 0;
				// Only code edits are counted, so a row with a description but no code adds
				// nothing. Empty() also treats text of only spaces as no code.
				if (!XSharp.RT.Functions.Empty(oDCCode1SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode2SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode3SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode4SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode5SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode6SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode7SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode8SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode9SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode10SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode11SLE.CurrentText)) {
					uCount += 1;
				}
				if (!XSharp.RT.Functions.Empty(oDCCode12SLE.CurrentText)) {
					// Example: codes in rows 1 and 4 only give uCount 2, which passes the test
					// below and shows match-all. Clearing row 4 makes it 1, which unchecks and
					// hides the box.
					uCount += 1;
				}
				// Match-all only has meaning with two or more codes. At 0 or 1 it is unchecked
				// before being hidden, so a stale checked value cannot reach the report while the
				// box is invisible.
				if (uCount > 1) {
					// This branch sets only visibility, so a choice the user made earlier on the
					// box is kept when it reappears.
					oDCMatchAllCBX.Show();
				} else {
					oDCMatchAllCBX.Checked = false;
					oDCMatchAllCBX.Hide();
				}
			} else if ((__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._entrydate1sle || (__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._entrydate2sle) {
				// Only the edited entry date's own "at" label and time picker are shown or hidden.
				// The other pair keeps its state.
				if ((__Symbol ) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FormFieldSymbols._entrydate1sle) {
					// CToD turns unparseable or blank text into an empty date. That hides the time
					// picker, so a time is only offered beside a real date.
					if (XSharp.RT.Functions.Empty(XSharp.RT.Functions.CToD((string)oDCEntryDate1SLE.TextValue))) {
						// Example: a blank or unparseable start date gives an empty date from
						// CToD, so the "at" label and the start picker are hidden.
						oDCAt1Fx.Hide();
						oDCEntryTime1SLE.Hide();
					} else {
						oDCAt1Fx.Show();
						// A start date that parses shows the "at" label and the start time picker
						// again, keeping the time already selected.
						oDCEntryTime1SLE.Show();
					}
				} else {
					// The end date follows the same parse test as the start date, applied to its
					// own label and picker.
					if (XSharp.RT.Functions.Empty(XSharp.RT.Functions.CToD((string)oDCEntryDate2SLE.TextValue))) {
						oDCAt2Fx.Hide();
						oDCEntryTime2SLE.Hide();
					} else {
						// When the end date is today, the end time is moved to the current time.
						// This replaces the 23:59:59 default set in PostInit, so the window stops
						// at now rather than at the end of the day. This runs on every edit while
						// the text equals today's date.
						if (__Usual.__InexactEquals(oDCEntryDate2SLE.TextValue, XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()))) {
							// Time() gives the current time as text, which replaces the picker's
							// selected time. The comparison is against DToC(Today()), so it only
							// matches when the field text is in the same date format.
							oDCEntryTime2SLE.SelectedTime = XSharp.Core.Functions.Time();
						}
						// The end picker and its label are shown whether or not the time was just
						// moved.
						oDCAt2Fx.Show();
						oDCEntryTime2SLE.Show();
					}
				}
			}
			// Returns NIL. Edits to controls other than codes, descriptions and the two entry
			// dates fall through unchanged.
			return __Usual._NIL;
		}
		
		[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
		
		public override __Usual EditFocusChange([CompilerGenerated] params __Usual[] x) {
			// The focus event is the first argument, or NIL when none is passed.
			__Usual AC_REL__p = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
			VO.Control oControl = (VO.Control)__Usual.ToObject(__Usual.ToObject(AC_REL__p) != null ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(AC_REL__p), "Control") : __Usual._NIL);
			base.EditFocusChange(AC_REL__p);
			// GotFocus is read late-bound and cast to bool. The correction below runs only when a
			// field loses focus, so a date is never rewritten while the user is still typing it.
			bool GotFocus = (bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(AC_REL__p), "GotFocus");
			if (!GotFocus) {
				if ((__Symbol)oControl.NameSym == FormFieldSymbols._date1sle || (__Symbol)oControl.NameSym == FormFieldSymbols._date2sle) {
					// Only the field that just lost focus is adjusted, so a From date later than
					// To is corrected on leaving From by pulling From back to To, and on leaving
					// To by pushing To up to From. The empty check on the other field stops a
					// blank bound from being treated as an earlier or later date and overwriting a
					// real one.
					if ((__Symbol)oControl.NameSym == FormFieldSymbols._date2sle && oDCDate2SLE.Buffer < oDCDate1SLE.Buffer && !XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer)) {
						// Example: From holds the 10th and the user leaves To at the 5th. To is
						// earlier and From is not empty, so To becomes the 10th.
						oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
					}
					// This mirrors the check above for the From field. Example: if To holds the
					// 10th and the user leaves From at the 15th, From becomes the 10th. If To is
					// empty, From is left as typed.
					if ((__Symbol)oControl.NameSym == FormFieldSymbols._date1sle && oDCDate1SLE.Buffer > oDCDate2SLE.Buffer && !XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer)) {
						oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
					}
				}
			}
			// Returns NIL whether or not a date was moved.
			return __Usual._NIL;
		}
		
		[ClipperCallingConvention(new string[] { "nParact" })]
		
		public virtual __Usual EnableDisableControls([CompilerGenerated] params __Usual[] x) {
			// The mode comes from the first argument. Mode 0 only disables, mode 2 clears and then
			// disables, and any other value, including NIL, enables.
			__Usual AC_REL__p = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
			// Parameter 2 clears all code, description, toggle and date-range values and then
			// falls through to the disable block below. The entry dates and time pickers are not
			// cleared here.
			if (__Usual.__InexactEquals(AC_REL__p, 2)) {
				// Space(0) yields a zero-length string, so each code buffer ends blank.
				oDCCode1SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode2SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode3SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode4SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode5SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode6SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode7SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode8SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode9SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode10SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode11SLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode12SLE.Buffer = XSharp.Core.Functions.Space(0);
				// Descriptions are cleared as well, so no row keeps a description without its
				// code.
				oDCCode1DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode2DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode3DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode4DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode5DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode6DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode7DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode8DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode9DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode10DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode11DSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCCode12DSLE.Buffer = XSharp.Core.Functions.Space(0);
				// Match-all is unchecked but not hidden here. Its visibility is left as the last
				// EditChange recount set it.
				oDCMatchAllCBX.Checked = false;
				// Every Skip and Exclude box is unchecked, so no pair state survives a reset into
				// the next report.
				oDCSkip1CBX.Checked = false;
				oDCSkip2CBX.Checked = false;
				oDCSkip3CBX.Checked = false;
				oDCSkip4CBX.Checked = false;
				oDCSkip5CBX.Checked = false;
				oDCSkip6CBX.Checked = false;
				oDCSkip7CBX.Checked = false;
				oDCSkip8CBX.Checked = false;
				oDCSkip9CBX.Checked = false;
				oDCSkip10CBX.Checked = false;
				oDCSkip11CBX.Checked = false;
				oDCSkip12CBX.Checked = false;
				oDCExclude1CBX.Checked = false;
				oDCExclude2CBX.Checked = false;
				oDCExclude3CBX.Checked = false;
				oDCExclude4CBX.Checked = false;
				oDCExclude5CBX.Checked = false;
				oDCExclude6CBX.Checked = false;
				oDCExclude7CBX.Checked = false;
				oDCExclude8CBX.Checked = false;
				oDCExclude9CBX.Checked = false;
				oDCExclude10CBX.Checked = false;
				oDCExclude11CBX.Checked = false;
				oDCExclude12CBX.Checked = false;
				// CToD of ten spaces gives an empty date. That is how each date buffer is blanked,
				// and the same value counts as unset in the Empty checks of XValidFields.
				oDCDate1SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
				oDCDate2SLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
				oDCDateSkipCBX.Checked = false;
				oDCDateExcludeCBX.Checked = false;
				// The first-date and last-date windows are blanked in the same way as the From/To
				// range.
				oDCLDateBeforeSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
				oDCLDateAfterSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
				oDCFDateBeforeSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
				oDCFDateAfterSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
			}
			// FOR LIST VIEW OR RESET
			if (__Usual.__InexactEquals(AC_REL__p, 0) || __Usual.__InexactEquals(AC_REL__p, 2)) {
				// Modes 0 and 2 make the page read-only for all filter inputs listed here. The
				// entry date and time controls are not included.
				oDCMatchAllCBX.Disable();
				oDCCode1SLE.Disable();
				oDCCode2SLE.Disable();
				oDCCode3SLE.Disable();
				oDCCode4SLE.Disable();
				oDCCode5SLE.Disable();
				oDCCode6SLE.Disable();
				oDCCode7SLE.Disable();
				oDCCode8SLE.Disable();
				oDCCode9SLE.Disable();
				oDCCode10SLE.Disable();
				oDCCode11SLE.Disable();
				oDCCode12SLE.Disable();
				oDCCode1DSLE.Disable();
				oDCCode2DSLE.Disable();
				oDCCode3DSLE.Disable();
				oDCCode4DSLE.Disable();
				oDCCode5DSLE.Disable();
				oDCCode6DSLE.Disable();
				oDCCode7DSLE.Disable();
				oDCCode8DSLE.Disable();
				oDCCode9DSLE.Disable();
				oDCCode10DSLE.Disable();
				oDCCode11DSLE.Disable();
				oDCCode12DSLE.Disable();
				// The per-code toggles are disabled along with their code edits, matching the
				// state PostInit leaves them in.
				oDCSkip1CBX.Disable();
				oDCSkip2CBX.Disable();
				oDCSkip3CBX.Disable();
				oDCSkip4CBX.Disable();
				oDCSkip5CBX.Disable();
				oDCSkip6CBX.Disable();
				oDCSkip7CBX.Disable();
				oDCSkip8CBX.Disable();
				oDCSkip9CBX.Disable();
				oDCSkip10CBX.Disable();
				oDCSkip11CBX.Disable();
				oDCSkip12CBX.Disable();
				oDCExclude1CBX.Disable();
				oDCExclude2CBX.Disable();
				oDCExclude3CBX.Disable();
				oDCExclude4CBX.Disable();
				oDCExclude5CBX.Disable();
				oDCExclude6CBX.Disable();
				oDCExclude7CBX.Disable();
				oDCExclude8CBX.Disable();
				oDCExclude9CBX.Disable();
				oDCExclude10CBX.Disable();
				oDCExclude11CBX.Disable();
				oDCExclude12CBX.Disable();
				// Date range, its toggles and both date windows are locked with the codes.
				oDCDate1SLE.Disable();
				oDCDate2SLE.Disable();
				oDCDateSkipCBX.Disable();
				oDCDateExcludeCBX.Disable();
				oDCLDateBeforeSLE.Disable();
				oDCLDateAfterSLE.Disable();
				oDCFDateBeforeSLE.Disable();
				oDCFDateAfterSLE.Disable();
			} else {
				// The per-code Skip and Exclude boxes are absent from this enable list. They stay
				// as PostInit or an earlier disable left them, and their enabling is tied to the
				// code edits they are attached to below.
				oDCMatchAllCBX.Enable();
				// All twelve code edits and their descriptions reopen, which lets the user type
				// new codes again.
				oDCCode1SLE.Enable();
				oDCCode2SLE.Enable();
				oDCCode3SLE.Enable();
				oDCCode4SLE.Enable();
				oDCCode5SLE.Enable();
				oDCCode6SLE.Enable();
				oDCCode7SLE.Enable();
				oDCCode8SLE.Enable();
				oDCCode9SLE.Enable();
				oDCCode10SLE.Enable();
				oDCCode11SLE.Enable();
				oDCCode12SLE.Enable();
				oDCCode1DSLE.Enable();
				oDCCode2DSLE.Enable();
				oDCCode3DSLE.Enable();
				oDCCode4DSLE.Enable();
				oDCCode5DSLE.Enable();
				oDCCode6DSLE.Enable();
				oDCCode7DSLE.Enable();
				oDCCode8DSLE.Enable();
				oDCCode9DSLE.Enable();
				oDCCode10DSLE.Enable();
				oDCCode11DSLE.Enable();
				oDCCode12DSLE.Enable();
				// The date-range fields and their toggles reopen together with both date windows.
				oDCDate1SLE.Enable();
				oDCDate2SLE.Enable();
				oDCDateSkipCBX.Enable();
				oDCDateExcludeCBX.Enable();
				oDCLDateBeforeSLE.Enable();
				oDCLDateAfterSLE.Enable();
				oDCFDateBeforeSLE.Enable();
				oDCFDateAfterSLE.Enable();
			}
			// Returns NIL in every mode. The caller gets no feedback on which mode ran.
			return __Usual._NIL;
		}
		
		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
		
		public override __Usual PostInit([CompilerGenerated] params __Usual[] x) {
			// Arguments are read by position. Any that are missing become NIL.
			__Usual oWindow = (x != null && x.Length >= 1 ? x[0] : __Usual._NIL);
			__Usual iCtlID = (x != null && x.Length >= 2 ? x[1] : __Usual._NIL);
			__Usual oServer = (x != null && x.Length >= 3 ? x[2] : __Usual._NIL);
			// Each code field is handed its description field and its Skip and Exclude boxes. This
			// pairing must match by number, or a code would drive another row's controls.
			__Usual uExtra = (x != null && x.Length >= 4 ? x[3] : __Usual._NIL);
			((XDCodeSLE)oDCCode1SLE).DescControl = oDCCode1DSLE;
			((XDCodeSLE)oDCCode2SLE).DescControl = oDCCode2DSLE;
			((XDCodeSLE)oDCCode3SLE).DescControl = oDCCode3DSLE;
			((XDCodeSLE)oDCCode4SLE).DescControl = oDCCode4DSLE;
			((XDCodeSLE)oDCCode5SLE).DescControl = oDCCode5DSLE;
			((XDCodeSLE)oDCCode6SLE).DescControl = oDCCode6DSLE;
			((XDCodeSLE)oDCCode7SLE).DescControl = oDCCode7DSLE;
			((XDCodeSLE)oDCCode8SLE).DescControl = oDCCode8DSLE;
			((XDCodeSLE)oDCCode9SLE).DescControl = oDCCode9DSLE;
			((XDCodeSLE)oDCCode10SLE).DescControl = oDCCode10DSLE;
			((XDCodeSLE)oDCCode11SLE).DescControl = oDCCode11DSLE;
			((XDCodeSLE)oDCCode12SLE).DescControl = oDCCode12DSLE;
			((XDCodeSLE)oDCCode1SLE).SkipCBX = oDCSkip1CBX;
			((XDCodeSLE)oDCCode2SLE).SkipCBX = oDCSkip2CBX;
			((XDCodeSLE)oDCCode3SLE).SkipCBX = oDCSkip3CBX;
			((XDCodeSLE)oDCCode4SLE).SkipCBX = oDCSkip4CBX;
			((XDCodeSLE)oDCCode5SLE).SkipCBX = oDCSkip5CBX;
			((XDCodeSLE)oDCCode6SLE).SkipCBX = oDCSkip6CBX;
			((XDCodeSLE)oDCCode7SLE).SkipCBX = oDCSkip7CBX;
			((XDCodeSLE)oDCCode8SLE).SkipCBX = oDCSkip8CBX;
			((XDCodeSLE)oDCCode9SLE).SkipCBX = oDCSkip9CBX;
			((XDCodeSLE)oDCCode10SLE).SkipCBX = oDCSkip10CBX;
			((XDCodeSLE)oDCCode11SLE).SkipCBX = oDCSkip11CBX;
			((XDCodeSLE)oDCCode12SLE).SkipCBX = oDCSkip12CBX;
			((XDCodeSLE)oDCCode1SLE).ExclCBX = oDCExclude1CBX;
			((XDCodeSLE)oDCCode2SLE).ExclCBX = oDCExclude2CBX;
			((XDCodeSLE)oDCCode3SLE).ExclCBX = oDCExclude3CBX;
			((XDCodeSLE)oDCCode4SLE).ExclCBX = oDCExclude4CBX;
			((XDCodeSLE)oDCCode5SLE).ExclCBX = oDCExclude5CBX;
			((XDCodeSLE)oDCCode6SLE).ExclCBX = oDCExclude6CBX;
			((XDCodeSLE)oDCCode7SLE).ExclCBX = oDCExclude7CBX;
			((XDCodeSLE)oDCCode8SLE).ExclCBX = oDCExclude8CBX;
			((XDCodeSLE)oDCCode9SLE).ExclCBX = oDCExclude9CBX;
			((XDCodeSLE)oDCCode10SLE).ExclCBX = oDCExclude10CBX;
			((XDCodeSLE)oDCCode11SLE).ExclCBX = oDCExclude11CBX;
			((XDCodeSLE)oDCCode12SLE).ExclCBX = oDCExclude12CBX;
			// All per-code toggles start disabled. Only the code edit they are attached to above
			// has a reference that could enable them, once a code is present.
			oDCSkip1CBX.Disable();
			// Rows 2 to 12 Skip boxes are disabled in the same way as row 1.
			oDCSkip2CBX.Disable();
			oDCSkip3CBX.Disable();
			oDCSkip4CBX.Disable();
			oDCSkip5CBX.Disable();
			oDCSkip6CBX.Disable();
			oDCSkip7CBX.Disable();
			oDCSkip8CBX.Disable();
			oDCSkip9CBX.Disable();
			oDCSkip10CBX.Disable();
			oDCSkip11CBX.Disable();
			oDCSkip12CBX.Disable();
			// The Exclude boxes of all twelve rows start disabled, like the Skip boxes above.
			oDCExclude1CBX.Disable();
			oDCExclude2CBX.Disable();
			oDCExclude3CBX.Disable();
			oDCExclude4CBX.Disable();
			oDCExclude5CBX.Disable();
			oDCExclude6CBX.Disable();
			oDCExclude7CBX.Disable();
			oDCExclude8CBX.Disable();
			oDCExclude9CBX.Disable();
			oDCExclude10CBX.Disable();
			oDCExclude11CBX.Disable();
			oDCExclude12CBX.Disable();
			((XSingleLineEdit)oDCCode1DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode1SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode2DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode2SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode3DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode3SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode4DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode4SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode5DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode5SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode6DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode6SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode7DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode7SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode8DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode8SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode9DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode9SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode10DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode10SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode11DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode11SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode12DSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCCode12SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			// Every control gets the parent window's FxHelp text as its ParentFx. This is fetched
			// again for each control instead of being read once.
			oDCExclude1CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			// Rows 2 to 12 Exclude boxes receive the same help text as row 1.
			oDCExclude2CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude3CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude4CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude5CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude6CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude7CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude8CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude9CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude10CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude11CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCExclude12CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			// The Skip boxes of all twelve rows receive the parent window's FxHelp in the same
			// way.
			oDCSkip1CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip2CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip3CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip4CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip5CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip6CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip7CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip8CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip9CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip10CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip11CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			oDCSkip12CBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			// Dates
			((XSingleLineEdit)oDCDate1SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCDate2SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XCheckBox)oDCDateSkipCBX).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XCheckBox)oDCDateExcludeCBX).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			// The date-range toggles also start disabled. EnableDisableControls enables them for
			// any mode other than 0 or 2.
			oDCDateSkipCBX.Disable();
			// The date-range Exclude box is disabled together with the date-range Skip box, so
			// neither can be checked before the page is enabled.
			oDCDateExcludeCBX.Disable();
			((XSingleLineEdit)oDCLDateBeforeSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCLDateAfterSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCFDateBeforeSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCFDateAfterSLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XDateTimePicker)oDCEntryTime1SLE).Format = "h:mm tt";
			((XDateTimePicker)oDCEntryTime2SLE).Format = "h:mm tt";
			((XDateTimePicker)oDCEntryTime1SLE).SelectedTime = (__Usual)"00:00:00";
			((XDateTimePicker)oDCEntryTime2SLE).SelectedTime = (__Usual)"23:59:59";
			((XSingleLineEdit)oDCEntryDate1SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XSingleLineEdit)oDCEntryDate2SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XDateTimePicker)oDCEntryTime1SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			((XDateTimePicker)oDCEntryTime2SLE).ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
			// The pickers use the "h:mm tt" format, which shows hours, minutes and AM/PM but not
			// seconds. With defaults of 00:00:00 and 23:59:59, an untouched window covers both
			// whole days.
			return __Usual._NIL;
		}
		
		/// <summary>
		/// Takes no arguments and returns true on every path, so it never rejects the page. Its
		/// work is done through side effects on the parent window and the To fields.
		/// </summary>
		[ClipperCallingConvention(new string[] { })]
		
		public virtual __Usual XValidFields([CompilerGenerated] params __Usual[] x) {
			// The twelve codes are joined and tested once, so any one non-empty code marks the
			// item filter active. Empty() treats an all-blank result as empty, so codes of only
			// spaces do not count.
			if (!XSharp.RT.Functions.Empty(oDCCode1SLE.CurrentText+oDCCode2SLE.CurrentText+oDCCode3SLE.CurrentText+oDCCode4SLE.CurrentText+oDCCode5SLE.CurrentText+oDCCode6SLE.CurrentText+oDCCode7SLE.CurrentText+oDCCode8SLE.CurrentText+oDCCode9SLE.CurrentText+oDCCode10SLE.CurrentText+oDCCode11SLE.CurrentText+oDCCode12SLE.CurrentText)) {
				// sItem is only ever set to 1 here and never cleared, so a value left by an
				// earlier run on the parent window stays as it was when every field is empty.
				XSharp.RT.Functions.IVarPut(oParentWD, "sItem",1);
			} else if (!XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer) || !XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer)) {
				// Example: all codes are blank and From holds a date. This branch sets sItem to 1,
				// and the later date tests are skipped.
				XSharp.RT.Functions.IVarPut(oParentWD, "sItem",1);
			} else if (!XSharp.RT.Functions.Empty(oDCEntryDate1SLE.Buffer) || !XSharp.RT.Functions.Empty(oDCEntryDate2SLE.Buffer)) {
				// Entry dates are tested by their buffers, so times chosen in the pickers without
				// a date do not activate the filter.
				XSharp.RT.Functions.IVarPut(oParentWD, "sItem",1);
			} else if (!XSharp.RT.Functions.Empty(oDCLDateBeforeSLE.Buffer) || !XSharp.RT.Functions.Empty(oDCLDateAfterSLE.Buffer)) {
				// The last-date window counts as active when either bound holds a date.
				XSharp.RT.Functions.IVarPut(oParentWD, "sItem",1);
			} else if (!XSharp.RT.Functions.Empty(oDCFDateBeforeSLE.Buffer) || !XSharp.RT.Functions.Empty(oDCFDateAfterSLE.Buffer)) {
				// The first-date window is the last test. Skip and Exclude boxes and match-all
				// alone never activate the filter.
				XSharp.RT.Functions.IVarPut(oParentWD, "sItem",1);
			}
			// An open-ended date range becomes a single day. If only the From date is filled, To
			// is set to the same date before the report reads the values.
			if (XSharp.RT.Functions.Empty(oDCDate2SLE.Buffer) && !XSharp.RT.Functions.Empty(oDCDate1SLE.Buffer)) {
				// Example: From is the 3rd and To is blank. To becomes the 3rd, so the range
				// covers that single day.
				oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
			}
			// The same single-day rule applies to the entry dates. Only the date is copied; the
			// time pickers keep whatever they hold.
			if (XSharp.RT.Functions.Empty(oDCEntryDate2SLE.Buffer) && !XSharp.RT.Functions.Empty(oDCEntryDate1SLE.Buffer)) {
				// This runs after the activity tests above, so the copied date does not change
				// whether sItem was set.
				oDCEntryDate2SLE.Buffer = oDCEntryDate1SLE.Buffer;
			}
			// When the all-items option on the search tab is checked, an active item filter here
			// unchecks it. If no filter is active, sItem is set to 1 anyway, so checking all-items
			// still marks this tab as taking part.
			if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabSearch")), "AllItemCBX")), "Checked"), true)) {
				// sItem is read back from the parent window, so it reflects the branches above or
				// a value already present before this call.
				if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oParentWD, "sItem"),1)) {
					// The all-items box belongs to the parent window's TabSearch page and is
					// reached by name through two late-bound reads.
					XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabSearch")), "AllItemCBX")), "Checked", false);
				} else {
					// With no item criteria on this page and all-items checked, sItem is still set
					// to 1 and the all-items box stays checked.
					XSharp.RT.Functions.IVarPut(oParentWD, "sItem",1);
				}
			}
			// The true result is returned even when nothing on the page was filled.
			return true;
		}
		
		/// <summary>
		/// Each property wraps its control in a new __Usual on every read, so code holding the page
		/// only as a __Usual can reach the control by name.
		/// </summary>
		public virtual __Usual Code10DSLE {get {
			return new __Usual(oDCCode10DSLE);
		}}
		
		/// <summary>
		/// Returns the row 10 code edit, the control that EditChange reads when it counts codes.
		/// </summary>
		public virtual __Usual Code10SLE {get {
			return new __Usual(oDCCode10SLE);
		}}
		
		public virtual __Usual Code11DSLE {get {
			return new __Usual(oDCCode11DSLE);
		}}
		
		public virtual __Usual Code11SLE {get {
			return new __Usual(oDCCode11SLE);
		}}
		
		public virtual __Usual Code12DSLE {get {
			return new __Usual(oDCCode12DSLE);
		}}
		
		public virtual __Usual Code12SLE {get {
			return new __Usual(oDCCode12SLE);
		}}
		
		public virtual __Usual Code1DSLE {get {
			return new __Usual(oDCCode1DSLE);
		}}
		
		public virtual __Usual Code1SLE {get {
			return new __Usual(oDCCode1SLE);
		}}
		
		public virtual __Usual Code2DSLE {get {
			return new __Usual(oDCCode2DSLE);
		}}
		
		public virtual __Usual Code2SLE {get {
			return new __Usual(oDCCode2SLE);
		}}
		
		public virtual __Usual Code3DSLE {get {
			return new __Usual(oDCCode3DSLE);
		}}
		
		public virtual __Usual Code3SLE {get {
			return new __Usual(oDCCode3SLE);
		}}
		
		public virtual __Usual Code4DSLE {get {
			return new __Usual(oDCCode4DSLE);
		}}
		
		public virtual __Usual Code4SLE {get {
			return new __Usual(oDCCode4SLE);
		}}
		
		public virtual __Usual Code5DSLE {get {
			return new __Usual(oDCCode5DSLE);
		}}
		
		public virtual __Usual Code5SLE {get {
			return new __Usual(oDCCode5SLE);
		}}
		
		public virtual __Usual Code6DSLE {get {
			return new __Usual(oDCCode6DSLE);
		}}
		
		public virtual __Usual Code6SLE {get {
			return new __Usual(oDCCode6SLE);
		}}
		
		public virtual __Usual Code7DSLE {get {
			return new __Usual(oDCCode7DSLE);
		}}
		
		public virtual __Usual Code7SLE {get {
			return new __Usual(oDCCode7SLE);
		}}
		
		public virtual __Usual Code8DSLE {get {
			return new __Usual(oDCCode8DSLE);
		}}
		
		public virtual __Usual Code8SLE {get {
			return new __Usual(oDCCode8SLE);
		}}
		
		public virtual __Usual Code9DSLE {get {
			return new __Usual(oDCCode9DSLE);
		}}
		
		public virtual __Usual Code9SLE {get {
			return new __Usual(oDCCode9SLE);
		}}
		
		/// <summary>
		/// Returns the From date edit. Its buffer may be changed by EditFocusChange or XValidFields
		/// after the user types it.
		/// </summary>
		public virtual __Usual Date1SLE {get {
			return new __Usual(oDCDate1SLE);
		}}
		
		/// <summary>
		/// Returns the To date edit, which XValidFields fills from From when it is blank.
		/// </summary>
		public virtual __Usual Date2SLE {get {
			return new __Usual(oDCDate2SLE);
		}}
		
		public virtual __Usual DateExcludeCBX {get {
			return new __Usual(oDCDateExcludeCBX);
		}}
		
		public virtual __Usual DateSkipCBX {get {
			return new __Usual(oDCDateSkipCBX);
		}}
		
		/// <summary>
		/// Returns the start entry date edit. Its time is read separately through EntryTime1SLE.
		/// </summary>
		public virtual __Usual EntryDate1SLE {get {
			return new __Usual(oDCEntryDate1SLE);
		}}
		
		public virtual __Usual EntryDate2SLE {get {
			return new __Usual(oDCEntryDate2SLE);
		}}
		
		/// <summary>
		/// Returns the start time picker, whose time is meaningful only while the start date is
		/// filled.
		/// </summary>
		public virtual __Usual EntryTime1SLE {get {
			return new __Usual(oDCEntryTime1SLE);
		}}
		
		/// <summary>
		/// Returns the end time picker, which may hold the current time instead of 23:59:59 when
		/// the end date is today.
		/// </summary>
		public virtual __Usual EntryTime2SLE {get {
			return new __Usual(oDCEntryTime2SLE);
		}}
		
		public virtual __Usual Exclude10CBX {get {
			return new __Usual(oDCExclude10CBX);
		}}
		
		public virtual __Usual Exclude11CBX {get {
			return new __Usual(oDCExclude11CBX);
		}}
		
		public virtual __Usual Exclude12CBX {get {
			return new __Usual(oDCExclude12CBX);
		}}
		
		public virtual __Usual Exclude1CBX {get {
			return new __Usual(oDCExclude1CBX);
		}}
		
		public virtual __Usual Exclude2CBX {get {
			return new __Usual(oDCExclude2CBX);
		}}
		
		public virtual __Usual Exclude3CBX {get {
			return new __Usual(oDCExclude3CBX);
		}}
		
		public virtual __Usual Exclude4CBX {get {
			return new __Usual(oDCExclude4CBX);
		}}
		
		public virtual __Usual Exclude5CBX {get {
			return new __Usual(oDCExclude5CBX);
		}}
		
		public virtual __Usual Exclude6CBX {get {
			return new __Usual(oDCExclude6CBX);
		}}
		
		public virtual __Usual Exclude7CBX {get {
			return new __Usual(oDCExclude7CBX);
		}}
		
		public virtual __Usual Exclude8CBX {get {
			return new __Usual(oDCExclude8CBX);
		}}
		
		public virtual __Usual Exclude9CBX {get {
			return new __Usual(oDCExclude9CBX);
		}}
		
		public virtual __Usual FDateAfterSLE {get {
			return new __Usual(oDCFDateAfterSLE);
		}}
		
		public virtual __Usual FDateBeforeSLE {get {
			return new __Usual(oDCFDateBeforeSLE);
		}}
		
		public virtual __Usual LDateAfterSLE {get {
			return new __Usual(oDCLDateAfterSLE);
		}}
		
		public virtual __Usual LDateBeforeSLE {get {
			return new __Usual(oDCLDateBeforeSLE);
		}}
		
		/// <summary>
		/// Returns the match-all box. Its Checked value is forced false whenever fewer than two
		/// codes are present.
		/// </summary>
		public virtual __Usual MatchAllCBX {get {
			return new __Usual(oDCMatchAllCBX);
		}}
		
		public virtual __Usual Skip10CBX {get {
			return new __Usual(oDCSkip10CBX);
		}}
		
		public virtual __Usual Skip11CBX {get {
			return new __Usual(oDCSkip11CBX);
		}}
		
		public virtual __Usual Skip12CBX {get {
			return new __Usual(oDCSkip12CBX);
		}}
		
		/// <summary>
		/// Returns the row 1 Skip box, which is never checked at the same time as the row 1 Exclude
		/// box after a click.
		/// </summary>
		public virtual __Usual Skip1CBX {get {
			return new __Usual(oDCSkip1CBX);
		}}
		
		public virtual __Usual Skip2CBX {get {
			return new __Usual(oDCSkip2CBX);
		}}
		
		public virtual __Usual Skip3CBX {get {
			return new __Usual(oDCSkip3CBX);
		}}

		public virtual __Usual Skip4CBX {get {
			return new __Usual(oDCSkip4CBX);
		}}

		public virtual __Usual Skip5CBX {get {
			return new __Usual(oDCSkip5CBX);
		}}
		
		public virtual __Usual Skip6CBX {get {
			return new __Usual(oDCSkip6CBX);
		}}

		public virtual __Usual Skip7CBX {get {
			return new __Usual(oDCSkip7CBX);
		}}
		
		public virtual __Usual Skip8CBX {get {
			return new __Usual(oDCSkip8CBX);
		}}
		
		public virtual __Usual Skip9CBX {get {
			// Returns the row 9 Skip box, the last of the control properties.
			return new __Usual(oDCSkip9CBX);
		}}

	}

}
