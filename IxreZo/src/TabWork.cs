/*
 * Backs a search tab with twelve code rows plus several date ranges, and moves its state between
 * the controls and a tagged text form. FillParams reads that text line by line, switching on a
 * four-letter tag, and SaveParams rebuilds it by passing a running string through SaveVars and
 * SaveDates under the same tags, in the same field order. PostInit must run first: it links each
 * code field to its description, skip and exclude controls and to the parent window's help text.
 * The event handlers keep the controls consistent while the user edits, and XValidFields flags the
 * parent window when any criterion here is filled.
 */
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class TabWork : XSearchTab
{
	/// <summary>
	/// Label control for the start of the main date range.
	/// </summary>
	protected XFixedText10 oDCDateFromFx;
	/// <summary>
	/// Each of the twelve code rows is an entry field, a description control, a skip box and an
	/// exclude box; PostInit hands each entry field references to the other three controls of its
	/// row.
	/// </summary>
	protected XWorkerSLE oDCCode1SLE;
	protected XDescControl oDCCode1DSLE;
	/// <summary>
	/// Skip and exclude boxes of one row are kept mutually exclusive by ButtonClick, and PostInit
	/// starts both disabled.
	/// </summary>
	protected XCheckBox Skip1Check;
	protected XCheckBox oDCExclude1CBX;
	protected XWorkerSLE oDCCode2SLE;
	protected XDescControl oDCCode2DSLE;
	protected XCheckBox Skip2Check;
	protected XCheckBox oDCExclude2CBX;
	protected XWorkerSLE oDCCode3SLE;
	protected XDescControl oDCCode3DSLE;
	protected XCheckBox Skip3Check;
	protected XCheckBox oDCExclude3CBX;
	protected XWorkerSLE oDCCode4SLE;
	protected XDescControl oDCCode4DSLE;
	protected XCheckBox Skip4Check;
	protected XCheckBox oDCExclude4CBX;
	protected XWorkerSLE oDCCode5SLE;
	protected XDescControl oDCCode5DSLE;
	protected XCheckBox Skip5Check;
	protected XCheckBox oDCExclude5CBX;
	protected XWorkerSLE oDCCode6SLE;
	protected XDescControl oDCCode6DSLE;
	protected XCheckBox Skip6Check;
	protected XCheckBox oDCExclude6CBX;
	protected XWorkerSLE oDCCode7SLE;
	protected XDescControl oDCCode7DSLE;
	protected XCheckBox Skip7Check;
	protected XCheckBox oDCExclude7CBX;
	protected XWorkerSLE oDCCode8SLE;
	protected XDescControl oDCCode8DSLE;
	protected XCheckBox Skip8Check;
	protected XCheckBox oDCExclude8CBX;
	protected XWorkerSLE oDCCode9SLE;
	protected XDescControl oDCCode9DSLE;
	protected XCheckBox Skip9Check;
	protected XCheckBox oDCExclude9CBX;
	protected XWorkerSLE oDCCode10SLE;
	protected XDescControl oDCCode10DSLE;
	protected XCheckBox Skip10Check;
	protected XCheckBox oDCExclude10CBX;
	protected XWorkerSLE oDCCode11SLE;
	protected XDescControl oDCCode11DSLE;
	protected XCheckBox Skip11Check;
	protected XCheckBox oDCExclude11CBX;
	protected XWorkerSLE oDCCode12SLE;
	protected XDescControl oDCCode12DSLE;
	protected XCheckBox Skip12Check;
	protected XCheckBox oDCExclude12CBX;
	/// <summary>
	/// Shown only while more than one code field holds text, as counted in EditChange; when hidden
	/// it is also unchecked.
	/// </summary>
	protected XCheckBox oDCMatchAllCBX;
	protected XFixedText10 SkipLabel;
	protected XFixedText10 oDCExcludeFx;
	protected XGroupBox oDCCodeGB;
	/// <summary>
	/// Start and end of the main date range; EditFocusChange keeps the start no later than the end,
	/// and XValidFields copies the start into an empty end.
	/// </summary>
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XCheckBox10 oDCDateSkipCBX;
	protected XCheckBox10 oDCDateExcludeCBX;
	protected XFixedText10 oDCDateToFx;
	protected XGroupBox oDCDatesGB;
	/// <summary>
	/// First-date bounds, saved under the FDT1 and FDT2 tags as DtoS text.
	/// </summary>
	protected XDateSLE oDCFDateAfterSLE;
	protected XDateSLE oDCFDateBeforeSLE;
	protected XFixedText10 oDCFirstAfterFx;
	protected XFixedText10 oDCFirstBeforeFx;
	protected XGroupBox FirstGroup;
	/// <summary>
	/// Last-date bounds, saved under the LDT1 and LDT2 tags as DtoS text.
	/// </summary>
	protected XDateSLE oDCLDateAfterSLE;
	protected XDateSLE oDCLDateBeforeSLE;
	protected XFixedText10 oDCLastAfterFx;
	protected XFixedText10 oDCLastBeforeFx;
	protected XGroupBox oDCLastGB;
	/// <summary>
	/// Entry date range, each date with a time picker that EditChange shows only while its date is
	/// filled; none of these four controls appear in the text built by SaveParams.
	/// </summary>
	protected XDateSLE oDCEntryDate1SLE;
	protected XDateTimePicker oDCEntryTime1SLE;
	protected XDateSLE oDCEntryDate2SLE;
	protected XDateTimePicker oDCEntryTime2SLE;
	protected VO.FixedText EntryAt1Label;
	protected VO.FixedText EntryAt2Label;
	protected VO.FixedText EntryToLabel;
	protected XGroupBox oDCEntryDateGB;
	/// <summary>
	/// Mail date range with its own skip and exclude boxes, saved under the MDAT tag in the same
	/// four-part layout as DATE.
	/// </summary>
	protected XDateSLE oDCMailDate1SLE;
	protected XDateSLE oDCMailDate2SLE;
	protected XCheckBox10 oDCMailDateSkipCBX;
	protected XCheckBox10 oDCMailDateExcludeCBX;
	protected XFixedText10 oDCMailDateFromFx;
	protected XFixedText10 oDCMailDateToFx;
	protected XGroupBox oDCMailDateGB;
	/// <summary>
	/// Static, so the count is shared by every TabWork instance and holds the result of the most
	/// recent recount in EditChange.
	/// </summary>
	internal static ushort FilledCodeCount;

	/// <summary>
	/// Restores the controls from saved text. For each line, characters 2 to 5 form the tag and
	/// everything from character 7 on, with trailing blanks removed, forms the value. Lines with an
	/// unknown tag are ignored, and a tag that appears twice is applied twice, so its later line
	/// wins.
	/// </summary>
	public virtual XSharp.__Usual FillParams(string cFieldStr)
	{
		string cCode = "";
		string cTest = "";
		// XSearchLn2Arr turns the text into an array of lines; ALen gives its count, and the loop
		// runs 1-based while indexing the array 0-based, hence nNum - 1.
		XSharp.__Array aCode = (XSharp.__Array)XSearchLn2Arr(cFieldStr);
		XSharp.__Array aValues;
		uint nLen = RT.ALen(aCode);

		for (uint nNum = 1; nNum <= nLen; nNum++)
		{
			// Example: a line " MTCH=Y" gives "MTCH" from positions 2 to 5 and "Y" from position
			// 7, so cTest is "MTCH" and cCode is "Y".
			cTest = Core.SubStr3((string)aCode[(int)nNum - 1], 2u, 4u);
			cCode = Core.RTrim(Core.SubStr2((string)aCode[(int)nNum - 1], 7u));

			if (cTest == "MTCH")
			{
				// Only an exact "Y" checks the box; any other value, including an empty one,
				// clears it.
				oDCMatchAllCBX.Checked = (cCode == "Y");
			}
			else if (cTest == "CODE")
			{
				// The CODE value is converted by XComma2Array and elements 0 to 11 go to the
				// twelve code fields in order, so the stored list is expected to carry twelve
				// entries, as SaveParams writes them.
				aValues = ZipCodes.Functions.XComma2Array(cCode, false, 0u);

				oDCCode1SLE.Buffer = aValues[0];
				oDCCode2SLE.Buffer = aValues[1];
				oDCCode3SLE.Buffer = aValues[2];
				oDCCode4SLE.Buffer = aValues[3];
				oDCCode5SLE.Buffer = aValues[4];
				oDCCode6SLE.Buffer = aValues[5];
				oDCCode7SLE.Buffer = aValues[6];
				oDCCode8SLE.Buffer = aValues[7];
				oDCCode9SLE.Buffer = aValues[8];
				oDCCode10SLE.Buffer = aValues[9];
				oDCCode11SLE.Buffer = aValues[10];
				oDCCode12SLE.Buffer = aValues[11];
			}
			else if (cTest == "CODS")
			{
				// Same twelve-entry layout as CODE, one flag per row; a row is checked when its
				// entry inexactly equals "Y".
				aValues = ZipCodes.Functions.XComma2Array(cCode, false, 0u);

				Skip1Check.Checked = XSharp.__Usual.__InexactEquals(aValues[0], "Y");
				Skip2Check.Checked = XSharp.__Usual.__InexactEquals(aValues[1], "Y");
				Skip3Check.Checked = XSharp.__Usual.__InexactEquals(aValues[2], "Y");
				Skip4Check.Checked = XSharp.__Usual.__InexactEquals(aValues[3], "Y");
				Skip5Check.Checked = XSharp.__Usual.__InexactEquals(aValues[4], "Y");
				Skip6Check.Checked = XSharp.__Usual.__InexactEquals(aValues[5], "Y");
				Skip7Check.Checked = XSharp.__Usual.__InexactEquals(aValues[6], "Y");
				Skip8Check.Checked = XSharp.__Usual.__InexactEquals(aValues[7], "Y");
				Skip9Check.Checked = XSharp.__Usual.__InexactEquals(aValues[8], "Y");
				Skip10Check.Checked = XSharp.__Usual.__InexactEquals(aValues[9], "Y");
				Skip11Check.Checked = XSharp.__Usual.__InexactEquals(aValues[10], "Y");
				Skip12Check.Checked = XSharp.__Usual.__InexactEquals(aValues[11], "Y");
			}
			else if (cTest == "CODX")
			{
				// Exclude flags use the same twelve-entry layout, in row order 1 to 12.
				aValues = ZipCodes.Functions.XComma2Array(cCode, false, 0u);

				oDCExclude1CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[0], "Y");
				oDCExclude2CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[1], "Y");
				oDCExclude3CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[2], "Y");
				oDCExclude4CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[3], "Y");
				oDCExclude5CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[4], "Y");
				oDCExclude6CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[5], "Y");
				oDCExclude7CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[6], "Y");
				oDCExclude8CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[7], "Y");
				oDCExclude9CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[8], "Y");
				oDCExclude10CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[9], "Y");
				oDCExclude11CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[10], "Y");
				oDCExclude12CBX.Checked = XSharp.__Usual.__InexactEquals(aValues[11], "Y");
			}
			else if (cTest == "DATE")
			{
				// DATE holds four entries: start date, end date, skip flag and exclude flag. The
				// dates go through SToD, which reads the YYYYMMDD form.
				aValues = ZipCodes.Functions.XComma2Array(cCode, false, 0u);

				oDCDate1SLE.Buffer = RT.SToD((string)aValues[0]);
				oDCDate2SLE.Buffer = RT.SToD((string)aValues[1]);
				oDCDateSkipCBX.Checked = XSharp.__Usual.__InexactEquals(aValues[2], "Y");
				oDCDateExcludeCBX.Checked = XSharp.__Usual.__InexactEquals(aValues[3], "Y");
			}
			else if (cTest == "MDAT")
			{
				// Mail dates use the same four-entry layout as DATE.
				aValues = ZipCodes.Functions.XComma2Array(cCode, false, 0u);

				oDCMailDate1SLE.Buffer = RT.SToD((string)aValues[0]);
				oDCMailDate2SLE.Buffer = RT.SToD((string)aValues[1]);
				oDCMailDateSkipCBX.Checked = XSharp.__Usual.__InexactEquals(aValues[2], "Y");
				oDCMailDateExcludeCBX.Checked = XSharp.__Usual.__InexactEquals(aValues[3], "Y");
			}
			else if (cTest == "LDT1")
			{
				// Single-value tags hold one YYYYMMDD date and fill one date field each.
				oDCLDateAfterSLE.Buffer = RT.SToD(cCode);
			}
			else if (cTest == "LDT2")
			{
				oDCLDateBeforeSLE.Buffer = RT.SToD(cCode);
			}
			else if (cTest == "FDT1")
			{
				oDCFDateAfterSLE.Buffer = RT.SToD(cCode);
			}
			else if (cTest == "FDT2")
			{
				oDCFDateBeforeSLE.Buffer = RT.SToD(cCode);
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Builds the saved text by calling SaveVars or SaveDates once per tag, always in the order
	/// MTCH, CODE, CODS, CODX, DATE, MDAT, LDT1, LDT2, FDT1, FDT2. Each call gets an argument array
	/// whose last slot holds the text so far, and the code reads that slot back as the new cCode.
	/// Dropping a read-back would lose every part written before it.
	/// </summary>
	public virtual XSharp.__Usual SaveParams(params XSharp.__Usual[] aArgs)
	{
		// Space(0) is an empty string, so the first call starts from nothing.
		string cCode = Core.Space(0u);
		XSharp.__Usual[] aCall;

		// Slot 0 is the tag, slot 1 an array of the values, slot 2 the running text; cCode is read
		// from index 2 after the call.
		aCall = new XSharp.__Usual[] { "MTCH", new XSharp.__Array(new XSharp.__Usual[] { oDCMatchAllCBX.Checked }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		// The code texts are passed in row order 1 to 12, matching the element indexes FillParams
		// reads.
		aCall = new XSharp.__Usual[] { "CODE", new XSharp.__Array(new XSharp.__Usual[] {
			oDCCode1SLE.CurrentText,
			oDCCode2SLE.CurrentText,
			oDCCode3SLE.CurrentText,
			oDCCode4SLE.CurrentText,
			oDCCode5SLE.CurrentText,
			oDCCode6SLE.CurrentText,
			oDCCode7SLE.CurrentText,
			oDCCode8SLE.CurrentText,
			oDCCode9SLE.CurrentText,
			oDCCode10SLE.CurrentText,
			oDCCode11SLE.CurrentText,
			oDCCode12SLE.CurrentText }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		// Skip flags go in as logical values; FillParams turns them back into checks by comparing
		// each entry with "Y".
		aCall = new XSharp.__Usual[] { "CODS", new XSharp.__Array(new XSharp.__Usual[] {
			Skip1Check.Checked,
			Skip2Check.Checked,
			Skip3Check.Checked,
			Skip4Check.Checked,
			Skip5Check.Checked,
			Skip6Check.Checked,
			Skip7Check.Checked,
			Skip8Check.Checked,
			Skip9Check.Checked,
			Skip10Check.Checked,
			Skip11Check.Checked,
			Skip12Check.Checked }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		aCall = new XSharp.__Usual[] { "CODX", new XSharp.__Array(new XSharp.__Usual[] {
			oDCExclude1CBX.Checked,
			oDCExclude2CBX.Checked,
			oDCExclude3CBX.Checked,
			oDCExclude4CBX.Checked,
			oDCExclude5CBX.Checked,
			oDCExclude6CBX.Checked,
			oDCExclude7CBX.Checked,
			oDCExclude8CBX.Checked,
			oDCExclude9CBX.Checked,
			oDCExclude10CBX.Checked,
			oDCExclude11CBX.Checked,
			oDCExclude12CBX.Checked }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		// Dates are passed as separate slots rather than wrapped in an array, so the running text
		// sits at index 5 and is read back from there.
		aCall = new XSharp.__Usual[] { "DATE",
			oDCDate1SLE.Buffer,
			oDCDate2SLE.Buffer,
			oDCDateSkipCBX.Checked,
			oDCDateExcludeCBX.Checked, ((XSharp.__Usual)(cCode)) };
		SaveDates(aCall);
		cCode = (string)aCall[5];

		aCall = new XSharp.__Usual[] { "MDAT",
			oDCMailDate1SLE.Buffer,
			oDCMailDate2SLE.Buffer,
			oDCMailDateSkipCBX.Checked,
			oDCMailDateExcludeCBX.Checked, ((XSharp.__Usual)(cCode)) };
		SaveDates(aCall);
		cCode = (string)aCall[5];

		// The first and last date bounds are passed as DtoSBuffer text, matching the SToD call
		// that restores them.
		aCall = new XSharp.__Usual[] { "LDT1", new XSharp.__Array(new XSharp.__Usual[] { oDCLDateAfterSLE.DtoSBuffer }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		aCall = new XSharp.__Usual[] { "LDT2", new XSharp.__Array(new XSharp.__Usual[] { oDCLDateBeforeSLE.DtoSBuffer }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		aCall = new XSharp.__Usual[] { "FDT1", new XSharp.__Array(new XSharp.__Usual[] { oDCFDateAfterSLE.DtoSBuffer }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		aCall = new XSharp.__Usual[] { "FDT2", new XSharp.__Array(new XSharp.__Usual[] { oDCFDateBeforeSLE.DtoSBuffer }), ((XSharp.__Usual)(cCode)) };
		SaveVars(aCall);
		cCode = (string)aCall[2];

		// The accumulated text for all ten tags is the result, the same form FillParams takes.
		return cCode;
	}

	/// <summary>
	/// Handles clicks on the tab's check boxes after the base handler runs. Unless SkipEdit is set,
	/// checking a row's skip box clears that row's exclude box and the other way round, and the
	/// main date range's pair behaves the same. Unchecking a box changes nothing else, so both
	/// boxes of a row can end unchecked but never both checked through clicks here.
	/// </summary>
	public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] aArgs)
	{
		// The event arrives as the first argument; with no arguments it is NIL, and oEvent becomes
		// null.
		XSharp.__Usual oControlEvent = (aArgs != null && aArgs.Length >= 1) ? aArgs[0] : XSharp.__Usual._NIL;
		object oEvent = XSharp.__Usual.ToObject(oControlEvent);
		VO.Control oControl = oEvent == null ? null : (VO.Control)XSharp.__Usual.ToObject(RT.IVarGet(oEvent, "Control"));

		// The base handler runs before the pairing rules, so they see its result.
		base.ButtonClick(oControlEvent);

		// SkipEdit turns the pairing rules off, for example while another routine sets the boxes.
		if (!(bool)SkipEdit)
		{
			// The clicked control is found by comparing its NameSym with each symbol in turn; the
			// first match decides and the rest are not checked.
			if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip1cbx)
			{
				// Checked is read after the click, so this branch acts only when the click turned
				// skip on.
				if (Skip1Check.Checked == true)
					oDCExclude1CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip2cbx)
			{
				if (Skip2Check.Checked == true)
					oDCExclude2CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip3cbx)
			{
				if (Skip3Check.Checked == true)
					oDCExclude3CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip4cbx)
			{
				if (Skip4Check.Checked == true)
					oDCExclude4CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip5cbx)
			{
				if (Skip5Check.Checked == true)
					oDCExclude5CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip6cbx)
			{
				if (Skip6Check.Checked == true)
					oDCExclude6CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip7cbx)
			{
				if (Skip7Check.Checked == true)
					oDCExclude7CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip8cbx)
			{
				if (Skip8Check.Checked == true)
					oDCExclude8CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip9cbx)
			{
				if (Skip9Check.Checked == true)
					oDCExclude9CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip10cbx)
			{
				if (Skip10Check.Checked == true)
					oDCExclude10CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip11cbx)
			{
				if (Skip11Check.Checked == true)
					oDCExclude11CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._skip12cbx)
			{
				if (Skip12Check.Checked == true)
					oDCExclude12CBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude1cbx)
			{
				if (oDCExclude1CBX.Checked == true)
					Skip1Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude2cbx)
			{
				if (oDCExclude2CBX.Checked == true)
					Skip2Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude3cbx)
			{
				if (oDCExclude3CBX.Checked == true)
					Skip3Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude4cbx)
			{
				if (oDCExclude4CBX.Checked == true)
					Skip4Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude5cbx)
			{
				if (oDCExclude5CBX.Checked == true)
					Skip5Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude6cbx)
			{
				if (oDCExclude6CBX.Checked == true)
					Skip6Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude7cbx)
			{
				if (oDCExclude7CBX.Checked == true)
					Skip7Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude8cbx)
			{
				if (oDCExclude8CBX.Checked == true)
					Skip8Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude9cbx)
			{
				if (oDCExclude9CBX.Checked == true)
					Skip9Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude10cbx)
			{
				if (oDCExclude10CBX.Checked == true)
					Skip10Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude11cbx)
			{
				if (oDCExclude11CBX.Checked == true)
					Skip11Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._exclude12cbx)
			{
				if (oDCExclude12CBX.Checked == true)
					Skip12Check.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._dateexcludecbx)
			{
				if (oDCDateExcludeCBX.Checked == true)
					oDCDateSkipCBX.Checked = false;
			}
			else if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._dateskipcbx)
			{
				if (oDCDateSkipCBX.Checked == true)
					oDCDateExcludeCBX.Checked = false;
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Reacts to text changes after the base handler. Changes in any of the twelve code fields or
	/// their description controls trigger a recount of filled code fields that decides whether
	/// Match All is shown. Changes in an entry date field show or hide that date's time picker and
	/// label. All of this is skipped while lSkipEdit is set.
	/// </summary>
	public override XSharp.__Usual EditChange(params XSharp.__Usual[] aArgs)
	{
		XSharp.__Usual oControlEvent = (aArgs != null && aArgs.Length >= 1) ? aArgs[0] : XSharp.__Usual._NIL;
		object oEvent = XSharp.__Usual.ToObject(oControlEvent);
		object oControl = oEvent == null ? null : XSharp.__Usual.ToObject(RT.IVarGet(oEvent, "Control"));

		base.EditChange(oControlEvent);

		if (!lSkipEdit)
		{
			// NameSym is read late-bound for each comparison, and the condition holds for any of
			// the 24 code and description controls.
			if ((XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code1sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code1dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code2sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code2dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code3sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code3dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code4sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code4dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code5sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code5dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code6sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code6dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code7sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code7dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code8sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code8dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code9sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code9dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code10sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code10dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code11sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code11dsle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code12sle ||
				(XSharp.__Symbol)RT.IVarGet(oControl, "NameSym") == FormFieldSymbols._code12dsle)
			{
				// The count is rebuilt from scratch on each change, so it matches what the fields
				// hold now rather than adding to an older value.
				FilledCodeCount = 0;
				// Empty treats a string of only blanks as empty, so a field holding spaces does
				// not count.
				if (!RT.Empty(oDCCode1SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode2SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode3SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode4SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode5SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode6SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode7SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode8SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode9SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode10SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode11SLE.CurrentText))
					FilledCodeCount++;

				if (!RT.Empty(oDCCode12SLE.CurrentText))
					FilledCodeCount++;

				// Example: rows 2 and 7 filled gives a count of 2, so Match All is shown; with
				// only row 2 filled the count is 1 and the box is hidden.
				if (FilledCodeCount > 1)
				{
					oDCMatchAllCBX.Show();
				}
				else
				{
					// Clearing before hiding keeps a hidden box from staying checked, since
					// SaveParams saves its state whatever its visibility.
					oDCMatchAllCBX.Checked = false;
					oDCMatchAllCBX.Hide();
				}
			}
			else if (XSharp.__Usual.__InexactEquals(RT.IVarGet(oControl, "NameSym"), FormFieldSymbols._entrydate1sle) ||
				XSharp.__Usual.__InexactEquals(RT.IVarGet(oControl, "NameSym"), FormFieldSymbols._entrydate2sle))
			{
				// Only the first entry date controls its own label and picker; the else branch
				// handles the second date.
				if (XSharp.__Usual.__InexactEquals(RT.IVarGet(oControl, "NameSym"), FormFieldSymbols._entrydate1sle))
				{
					// The typed text is converted with CToD, so text that does not parse to a date
					// counts as empty and hides the time picker.
					if (!RT.Empty(RT.CToD((string)oDCEntryDate1SLE.TextValue)))
					{
						EntryAt1Label.Show();
						oDCEntryTime1SLE.Show();
					}
					else
					{
						EntryAt1Label.Hide();
						oDCEntryTime1SLE.Hide();
					}
				}
				else
				{
					if (!RT.Empty(RT.CToD((string)oDCEntryDate2SLE.TextValue)))
					{
						// When the end date typed is today's date in DToC form, the end time is
						// set to the current time from Time(), so the range stops now rather than
						// at the 23:59:59 set in PostInit.
						if (XSharp.__Usual.__InexactEquals(oDCEntryDate2SLE.TextValue, RT.DToC(RT.Today())))
						{
							oDCEntryTime2SLE.SelectedTime = Core.Time();
						}
						EntryAt2Label.Show();
						oDCEntryTime2SLE.Show();
					}
					else
					{
						EntryAt2Label.Hide();
						oDCEntryTime2SLE.Hide();
					}
				}
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Runs after the base focus handler. When a control loses focus it sends IndPacVen to the
	/// parent window, and when that control is Date1 or Date2 it pulls the other end of the range
	/// so the start is not after the end.
	/// </summary>
	public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] aArgs)
	{
		XSharp.__Usual oEditFocusChangeEvent = (aArgs != null && aArgs.Length >= 1) ? aArgs[0] : XSharp.__Usual._NIL;
		object oEvent = XSharp.__Usual.ToObject(oEditFocusChangeEvent);
		VO.Control oControl = oEvent == null ? null : (VO.Control)XSharp.__Usual.ToObject(RT.IVarGet(oEvent, "Control"));

		base.EditFocusChange(oEditFocusChangeEvent);

		// GotFocus false means focus is leaving; gaining focus does nothing here.
		if (!(bool)RT.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			RT.Send(new XSharp.__Usual(oParentWD), "IndPacVen");

			if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._date1sle || (XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._date2sle)
			{
				// Example: start 10 March, end typed as 5 March; leaving the end field sets it to
				// 10 March. The start only constrains the end when it is filled.
				if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._date2sle && (oDCDate2SLE.Buffer < oDCDate1SLE.Buffer) && (!RT.Empty(oDCDate1SLE.Buffer)))
				{
					oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
				}
				// An empty date sorts before any real date, so without the non-empty test on Date2
				// a filled start would be overwritten with the empty end.
				if ((XSharp.__Symbol)oControl.NameSym == FormFieldSymbols._date1sle && (oDCDate1SLE.Buffer > oDCDate2SLE.Buffer) && (!RT.Empty(oDCDate2SLE.Buffer)))
				{
					oDCDate1SLE.Buffer = oDCDate2SLE.Buffer;
				}
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Sets edit state by a mode in the first argument: 2 clears every field and box, then disables
	/// them; 0 disables without clearing; any other value, including NIL, enables them.
	/// </summary>
	public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] aArgs)
	{
		XSharp.__Usual nParact = (aArgs != null && aArgs.Length >= 1) ? aArgs[0] : XSharp.__Usual._NIL;

		// Clearing is done only in mode 2 and before the disable step, which runs for modes 0 and
		// 2 alike.
		if (XSharp.__Usual.__InexactEquals(nParact, 2))
		{
			// Space(0) is an empty string, so each code field and description is blanked.
			oDCCode1SLE.Buffer = Core.Space(0u);
			oDCCode2SLE.Buffer = Core.Space(0u);
			oDCCode3SLE.Buffer = Core.Space(0u);
			oDCCode4SLE.Buffer = Core.Space(0u);
			oDCCode5SLE.Buffer = Core.Space(0u);
			oDCCode6SLE.Buffer = Core.Space(0u);
			oDCCode7SLE.Buffer = Core.Space(0u);
			oDCCode8SLE.Buffer = Core.Space(0u);
			oDCCode9SLE.Buffer = Core.Space(0u);
			oDCCode10SLE.Buffer = Core.Space(0u);
			oDCCode11SLE.Buffer = Core.Space(0u);
			oDCCode12SLE.Buffer = Core.Space(0u);

			oDCCode1DSLE.Buffer = Core.Space(0u);
			oDCCode2DSLE.Buffer = Core.Space(0u);
			oDCCode3DSLE.Buffer = Core.Space(0u);
			oDCCode4DSLE.Buffer = Core.Space(0u);
			oDCCode5DSLE.Buffer = Core.Space(0u);
			oDCCode6DSLE.Buffer = Core.Space(0u);
			oDCCode7DSLE.Buffer = Core.Space(0u);
			oDCCode8DSLE.Buffer = Core.Space(0u);
			oDCCode9DSLE.Buffer = Core.Space(0u);
			oDCCode10DSLE.Buffer = Core.Space(0u);
			oDCCode11DSLE.Buffer = Core.Space(0u);
			oDCCode12DSLE.Buffer = Core.Space(0u);

			oDCMatchAllCBX.Checked = false;
			Skip1Check.Checked = false;
			Skip2Check.Checked = false;
			Skip3Check.Checked = false;
			Skip4Check.Checked = false;
			Skip5Check.Checked = false;
			Skip6Check.Checked = false;
			Skip7Check.Checked = false;
			Skip8Check.Checked = false;
			Skip9Check.Checked = false;
			Skip10Check.Checked = false;
			Skip11Check.Checked = false;
			Skip12Check.Checked = false;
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

			// CToD of ten blanks gives an empty date, used to reset each date field.
			oDCDate1SLE.Buffer = RT.CToD(Core.Space(10u));
			oDCDate2SLE.Buffer = RT.CToD(Core.Space(10u));
			oDCDateSkipCBX.Checked = false;
			oDCDateExcludeCBX.Checked = false;

			oDCLDateBeforeSLE.Buffer = RT.CToD(Core.Space(10u));
			oDCLDateAfterSLE.Buffer = RT.CToD(Core.Space(10u));

			oDCFDateBeforeSLE.Buffer = RT.CToD(Core.Space(10u));
			oDCFDateAfterSLE.Buffer = RT.CToD(Core.Space(10u));

			oDCEntryDate1SLE.Buffer = RT.CToD(Core.Space(10u));
			oDCEntryDate2SLE.Buffer = RT.CToD(Core.Space(10u));

			oDCMailDate1SLE.Buffer = RT.CToD(Core.Space(10u));
			oDCMailDate2SLE.Buffer = RT.CToD(Core.Space(10u));
			oDCMailDateSkipCBX.Checked = false;
			oDCMailDateExcludeCBX.Checked = false;
		}

		// Disabling covers the code fields, the row boxes, every date field and the mail date
		// labels and group; the entry time pickers are not touched.
		if (XSharp.__Usual.__InexactEquals(nParact, 0) || XSharp.__Usual.__InexactEquals(nParact, 2))
		{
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

			Skip1Check.Disable();
			Skip2Check.Disable();
			Skip3Check.Disable();
			Skip4Check.Disable();
			Skip5Check.Disable();
			Skip6Check.Disable();
			Skip7Check.Disable();
			Skip8Check.Disable();
			Skip9Check.Disable();
			Skip10Check.Disable();
			Skip11Check.Disable();
			Skip12Check.Disable();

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

			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCDateSkipCBX.Disable();
			oDCDateExcludeCBX.Disable();

			oDCLDateBeforeSLE.Disable();
			oDCLDateAfterSLE.Disable();

			oDCFDateBeforeSLE.Disable();
			oDCFDateAfterSLE.Disable();

			oDCEntryDate1SLE.Disable();
			oDCEntryDate2SLE.Disable();

			oDCMailDate1SLE.Disable();
			oDCMailDate2SLE.Disable();
			oDCMailDateSkipCBX.Disable();
			oDCMailDateExcludeCBX.Disable();

			oDCMailDateFromFx.Disable();
			oDCMailDateToFx.Disable();
			oDCMailDateGB.Disable();
		}
		else
		{
			oDCMatchAllCBX.Enable();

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

			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCDateSkipCBX.Enable();
			oDCDateExcludeCBX.Enable();

			oDCLDateBeforeSLE.Enable();
			oDCLDateAfterSLE.Enable();

			oDCFDateBeforeSLE.Enable();
			oDCFDateAfterSLE.Enable();

			oDCEntryDate1SLE.Enable();
			oDCEntryDate2SLE.Enable();

			oDCMailDate1SLE.Enable();
			oDCMailDate2SLE.Enable();
			oDCMailDateSkipCBX.Enable();
			oDCMailDateExcludeCBX.Enable();

			oDCMailDateFromFx.Enable();
			oDCMailDateToFx.Enable();
			oDCMailDateGB.Enable();
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Wiring that must run before the tab is used: each code field receives its row's description,
	/// skip and exclude controls, the row boxes and date boxes start disabled, and most controls
	/// get the parent window's FxHelp value as ParentFx. It also sets the entry time format and its
	/// default times.
	/// </summary>
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] aArgs)
	{
		// Row n is always linked to description n, skip box n and exclude box n; a mismatch here
		// would make one row drive another row's controls.
		oDCCode1SLE.DescControl = new XSharp.__Usual(oDCCode1DSLE);
		oDCCode2SLE.DescControl = new XSharp.__Usual(oDCCode2DSLE);
		oDCCode3SLE.DescControl = new XSharp.__Usual(oDCCode3DSLE);
		oDCCode4SLE.DescControl = new XSharp.__Usual(oDCCode4DSLE);
		oDCCode5SLE.DescControl = new XSharp.__Usual(oDCCode5DSLE);
		oDCCode6SLE.DescControl = new XSharp.__Usual(oDCCode6DSLE);
		oDCCode7SLE.DescControl = new XSharp.__Usual(oDCCode7DSLE);
		oDCCode8SLE.DescControl = new XSharp.__Usual(oDCCode8DSLE);
		oDCCode9SLE.DescControl = new XSharp.__Usual(oDCCode9DSLE);
		oDCCode10SLE.DescControl = new XSharp.__Usual(oDCCode10DSLE);
		oDCCode11SLE.DescControl = new XSharp.__Usual(oDCCode11DSLE);
		oDCCode12SLE.DescControl = new XSharp.__Usual(oDCCode12DSLE);

		oDCCode1SLE.SkipCBX = new XSharp.__Usual(Skip1Check);
		oDCCode2SLE.SkipCBX = new XSharp.__Usual(Skip2Check);
		oDCCode3SLE.SkipCBX = new XSharp.__Usual(Skip3Check);
		oDCCode4SLE.SkipCBX = new XSharp.__Usual(Skip4Check);
		oDCCode5SLE.SkipCBX = new XSharp.__Usual(Skip5Check);
		oDCCode6SLE.SkipCBX = new XSharp.__Usual(Skip6Check);
		oDCCode7SLE.SkipCBX = new XSharp.__Usual(Skip7Check);
		oDCCode8SLE.SkipCBX = new XSharp.__Usual(Skip8Check);
		oDCCode9SLE.SkipCBX = new XSharp.__Usual(Skip9Check);
		oDCCode10SLE.SkipCBX = new XSharp.__Usual(Skip10Check);
		oDCCode11SLE.SkipCBX = new XSharp.__Usual(Skip11Check);
		oDCCode12SLE.SkipCBX = new XSharp.__Usual(Skip12Check);

		oDCCode1SLE.ExclCBX = new XSharp.__Usual(oDCExclude1CBX);
		oDCCode2SLE.ExclCBX = new XSharp.__Usual(oDCExclude2CBX);
		oDCCode3SLE.ExclCBX = new XSharp.__Usual(oDCExclude3CBX);
		oDCCode4SLE.ExclCBX = new XSharp.__Usual(oDCExclude4CBX);
		oDCCode5SLE.ExclCBX = new XSharp.__Usual(oDCExclude5CBX);
		oDCCode6SLE.ExclCBX = new XSharp.__Usual(oDCExclude6CBX);
		oDCCode7SLE.ExclCBX = new XSharp.__Usual(oDCExclude7CBX);
		oDCCode8SLE.ExclCBX = new XSharp.__Usual(oDCExclude8CBX);
		oDCCode9SLE.ExclCBX = new XSharp.__Usual(oDCExclude9CBX);
		oDCCode10SLE.ExclCBX = new XSharp.__Usual(oDCExclude10CBX);
		oDCCode11SLE.ExclCBX = new XSharp.__Usual(oDCExclude11CBX);
		oDCCode12SLE.ExclCBX = new XSharp.__Usual(oDCExclude12CBX);

		// The row boxes start disabled; EnableDisableControls never enables them, so only code
		// with access to them, such as the code fields through SkipCBX and ExclCBX, can.
		Skip1Check.Disable();
		Skip2Check.Disable();
		Skip3Check.Disable();
		Skip4Check.Disable();
		Skip5Check.Disable();
		Skip6Check.Disable();
		Skip7Check.Disable();
		Skip8Check.Disable();
		Skip9Check.Disable();
		Skip10Check.Disable();
		Skip11Check.Disable();
		Skip12Check.Disable();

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

		// FxHelp is fetched late-bound from the parent window on each assignment and handed to
		// each control as ParentFx.
		oDCCode1DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode2DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode3DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode3SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode4DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode4SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode5DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode5SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode6DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode6SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode7DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode7SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode8DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode8SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode9DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode9SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode10DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode10SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode11DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode11SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCCode12DSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCCode12SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCExclude1CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude2CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude3CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude4CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude5CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude6CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude7CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude8CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude9CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude10CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude11CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCExclude12CBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		Skip1Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip2Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip3Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip4Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip5Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip6Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip7Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip8Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip9Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip10Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip11Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		Skip12Check.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCDate1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDate2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDateSkipCBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDateExcludeCBX.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		// The main date range boxes start disabled; EnableDisableControls with a mode other than 0
		// or 2 enables them.
		oDCDateSkipCBX.Disable();
		oDCDateExcludeCBX.Disable();

		oDCLDateBeforeSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCLDateAfterSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCFDateBeforeSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCFDateAfterSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCMailDate1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCMailDate2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		// "h:mm tt" is a .NET custom format showing 12-hour time with an AM/PM marker and no
		// seconds.
		oDCEntryTime1SLE.Format = "h:mm tt";
		oDCEntryTime2SLE.Format = "h:mm tt";

		// Defaults make the entry range cover whole days: the start time is midnight and the end
		// time is the last second of the day.
		oDCEntryTime1SLE.SelectedTime = "00:00:00";
		oDCEntryTime2SLE.SelectedTime = "23:59:59";

		oDCEntryDate1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCEntryDate2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		oDCEntryTime1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCEntryTime2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");

		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Checks whether any criterion on this tab is filled and, if so, sets the parent window's
	/// sWorker to 1. It then copies each range's start date into its empty end date and reconciles
	/// sWorker with the search tab's AllWorkerCBX. It always returns true.
	/// </summary>
	public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] aArgs)
	{
		// Concatenating the twelve code texts and testing the result once is true when any field
		// holds a non-blank character, since Empty treats all-blank strings as empty.
		if (!RT.Empty(oDCCode1SLE.CurrentText +
			oDCCode2SLE.CurrentText +
			oDCCode3SLE.CurrentText +
			oDCCode4SLE.CurrentText +
			oDCCode5SLE.CurrentText +
			oDCCode6SLE.CurrentText +
			oDCCode7SLE.CurrentText +
			oDCCode8SLE.CurrentText +
			oDCCode9SLE.CurrentText +
			oDCCode10SLE.CurrentText +
			oDCCode11SLE.CurrentText +
			oDCCode12SLE.CurrentText))
		{
			RT.IVarPut(oParentWD, "sWorker", 1);
		}
		else if (!(RT.Empty(oDCDate1SLE.Buffer) &&
			RT.Empty(oDCDate2SLE.Buffer) &&
			RT.Empty(oDCMailDate1SLE.Buffer)) ||
			!RT.Empty(oDCMailDate2SLE.Buffer))
		{
			RT.IVarPut(oParentWD, "sWorker", 1);
		}
		else if (!RT.Empty(oDCEntryDate1SLE.Buffer) ||
			!RT.Empty(oDCEntryDate2SLE.Buffer))
		{
			RT.IVarPut(oParentWD, "sWorker", 1);
		}
		else if (!RT.Empty(oDCLDateBeforeSLE.Buffer) ||
			!RT.Empty(oDCLDateAfterSLE.Buffer))
		{
			RT.IVarPut(oParentWD, "sWorker", 1);
		}
		else if (!RT.Empty(oDCFDateBeforeSLE.Buffer) ||
			!RT.Empty(oDCFDateAfterSLE.Buffer))
		{
			RT.IVarPut(oParentWD, "sWorker", 1);
		}

		// Example: Date1 set to 1 June with Date2 empty gives Date2 = 1 June, so a single date
		// becomes a one-day range; an empty start leaves the end alone.
		if (RT.Empty(oDCDate2SLE.Buffer) && !RT.Empty(oDCDate1SLE.Buffer))
		{
			oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
		}

		if (RT.Empty(oDCEntryDate2SLE.Buffer) && !RT.Empty(oDCEntryDate1SLE.Buffer))
		{
			oDCEntryDate2SLE.Buffer = oDCEntryDate1SLE.Buffer;
		}

		if (RT.Empty(oDCMailDate2SLE.Buffer) && !RT.Empty(oDCMailDate1SLE.Buffer))
		{
			oDCMailDate2SLE.Buffer = oDCMailDate1SLE.Buffer;
		}

		// The parent's TabSearch object and its AllWorkerCBX are reached late-bound; this block
		// only runs when that box is checked.
		if (XSharp.__Usual.__InexactEquals(RT.IVarGet(XSharp.__Usual.ToObject(RT.IVarGet(XSharp.__Usual.ToObject(RT.IVarGet(oParentWD, "TabSearch")), "AllWorkerCBX")), "Checked"), true))
		{
			// sWorker may already be 1 from the tests above or from the parent before this call;
			// in that case the all-workers box is unchecked so the specific criteria take effect.
			if (XSharp.__Usual.__InexactEquals(RT.IVarGet(oParentWD, "sWorker"), 1))
			{
				RT.IVarPut(XSharp.__Usual.ToObject(RT.IVarGet(XSharp.__Usual.ToObject(RT.IVarGet(oParentWD, "TabSearch")), "AllWorkerCBX")), "Checked", false);
			}
			else
			{
				// With no criteria and all workers checked, sWorker is still set to 1, so the
				// parent sees a filled state in both cases.
				RT.IVarPut(oParentWD, "sWorker", 1);
			}
		}
		return true;
	}

	/// <summary>
	/// Each property wraps one control field in a new usual value for late-bound callers; it
	/// returns the same control object each time, only the wrapper is new.
	/// </summary>
	public virtual XSharp.__Usual Code10DSLE => new XSharp.__Usual(oDCCode10DSLE);
	public virtual XSharp.__Usual Code10SLE => new XSharp.__Usual(oDCCode10SLE);
	public virtual XSharp.__Usual Code11DSLE => new XSharp.__Usual(oDCCode11DSLE);
	public virtual XSharp.__Usual Code11SLE => new XSharp.__Usual(oDCCode11SLE);
	public virtual XSharp.__Usual Code12DSLE => new XSharp.__Usual(oDCCode12DSLE);
	public virtual XSharp.__Usual Code12SLE => new XSharp.__Usual(oDCCode12SLE);
	public virtual XSharp.__Usual Code1DSLE => new XSharp.__Usual(oDCCode1DSLE);
	public virtual XSharp.__Usual Code1SLE => new XSharp.__Usual(oDCCode1SLE);
	public virtual XSharp.__Usual Code2DSLE => new XSharp.__Usual(oDCCode2DSLE);
	public virtual XSharp.__Usual Code2SLE => new XSharp.__Usual(oDCCode2SLE);
	public virtual XSharp.__Usual Code3DSLE => new XSharp.__Usual(oDCCode3DSLE);
	public virtual XSharp.__Usual Code3SLE => new XSharp.__Usual(oDCCode3SLE);
	public virtual XSharp.__Usual Code4DSLE => new XSharp.__Usual(oDCCode4DSLE);
	public virtual XSharp.__Usual Code4SLE => new XSharp.__Usual(oDCCode4SLE);
	public virtual XSharp.__Usual Code5DSLE => new XSharp.__Usual(oDCCode5DSLE);
	public virtual XSharp.__Usual Code5SLE => new XSharp.__Usual(oDCCode5SLE);
	public virtual XSharp.__Usual Code6DSLE => new XSharp.__Usual(oDCCode6DSLE);
	public virtual XSharp.__Usual Code6SLE => new XSharp.__Usual(oDCCode6SLE);
	public virtual XSharp.__Usual Code7DSLE => new XSharp.__Usual(oDCCode7DSLE);
	public virtual XSharp.__Usual Code7SLE => new XSharp.__Usual(oDCCode7SLE);
	public virtual XSharp.__Usual Code8DSLE => new XSharp.__Usual(oDCCode8DSLE);
	public virtual XSharp.__Usual Code8SLE => new XSharp.__Usual(oDCCode8SLE);
	public virtual XSharp.__Usual Code9DSLE => new XSharp.__Usual(oDCCode9DSLE);
	public virtual XSharp.__Usual Code9SLE => new XSharp.__Usual(oDCCode9SLE);
	public virtual XSharp.__Usual Date1SLE => new XSharp.__Usual(oDCDate1SLE);
	public virtual XSharp.__Usual Date2SLE => new XSharp.__Usual(oDCDate2SLE);
	public virtual XSharp.__Usual DateExcludeCBX => new XSharp.__Usual(oDCDateExcludeCBX);
	public virtual XSharp.__Usual DateSkipCBX => new XSharp.__Usual(oDCDateSkipCBX);
	public virtual XSharp.__Usual EntryDate1SLE => new XSharp.__Usual(oDCEntryDate1SLE);
	public virtual XSharp.__Usual EntryDate2SLE => new XSharp.__Usual(oDCEntryDate2SLE);
	public virtual XSharp.__Usual EntryTime1SLE => new XSharp.__Usual(oDCEntryTime1SLE);
	public virtual XSharp.__Usual EntryTime2SLE => new XSharp.__Usual(oDCEntryTime2SLE);
	public virtual XSharp.__Usual Exclude10CBX => new XSharp.__Usual(oDCExclude10CBX);
	public virtual XSharp.__Usual Exclude11CBX => new XSharp.__Usual(oDCExclude11CBX);
	public virtual XSharp.__Usual Exclude12CBX => new XSharp.__Usual(oDCExclude12CBX);
	public virtual XSharp.__Usual Exclude1CBX => new XSharp.__Usual(oDCExclude1CBX);
	public virtual XSharp.__Usual Exclude2CBX => new XSharp.__Usual(oDCExclude2CBX);
	public virtual XSharp.__Usual Exclude3CBX => new XSharp.__Usual(oDCExclude3CBX);
	public virtual XSharp.__Usual Exclude4CBX => new XSharp.__Usual(oDCExclude4CBX);
	public virtual XSharp.__Usual Exclude5CBX => new XSharp.__Usual(oDCExclude5CBX);
	public virtual XSharp.__Usual Exclude6CBX => new XSharp.__Usual(oDCExclude6CBX);
	public virtual XSharp.__Usual Exclude7CBX => new XSharp.__Usual(oDCExclude7CBX);
	public virtual XSharp.__Usual Exclude8CBX => new XSharp.__Usual(oDCExclude8CBX);
	public virtual XSharp.__Usual Exclude9CBX => new XSharp.__Usual(oDCExclude9CBX);
	public virtual XSharp.__Usual FDateAfterSLE => new XSharp.__Usual(oDCFDateAfterSLE);
	public virtual XSharp.__Usual FDateBeforeSLE => new XSharp.__Usual(oDCFDateBeforeSLE);
	public virtual XSharp.__Usual LDateAfterSLE => new XSharp.__Usual(oDCLDateAfterSLE);
	public virtual XSharp.__Usual LDateBeforeSLE => new XSharp.__Usual(oDCLDateBeforeSLE);
	public virtual XSharp.__Usual MailDate1SLE => new XSharp.__Usual(oDCMailDate1SLE);
	public virtual XSharp.__Usual MailDate2SLE => new XSharp.__Usual(oDCMailDate2SLE);
	public virtual XSharp.__Usual MailDateExcludeCBX => new XSharp.__Usual(oDCMailDateExcludeCBX);
	public virtual XSharp.__Usual MailDateSkipCBX => new XSharp.__Usual(oDCMailDateSkipCBX);
	public virtual XSharp.__Usual MatchAllCBX => new XSharp.__Usual(oDCMatchAllCBX);
	public virtual XSharp.__Usual Skip10CBX => new XSharp.__Usual(Skip10Check);
	public virtual XSharp.__Usual Skip11CBX => new XSharp.__Usual(Skip11Check);
	public virtual XSharp.__Usual Skip12CBX => new XSharp.__Usual(Skip12Check);
	public virtual XSharp.__Usual Skip1CBX => new XSharp.__Usual(Skip1Check);
	public virtual XSharp.__Usual Skip2CBX => new XSharp.__Usual(Skip2Check);
	public virtual XSharp.__Usual Skip3CBX => new XSharp.__Usual(Skip3Check);
	public virtual XSharp.__Usual Skip4CBX => new XSharp.__Usual(Skip4Check);
	public virtual XSharp.__Usual Skip5CBX => new XSharp.__Usual(Skip5Check);
	public virtual XSharp.__Usual Skip6CBX => new XSharp.__Usual(Skip6Check);
	public virtual XSharp.__Usual Skip7CBX => new XSharp.__Usual(Skip7Check);
	public virtual XSharp.__Usual Skip8CBX => new XSharp.__Usual(Skip8Check);
	public virtual XSharp.__Usual Skip9CBX => new XSharp.__Usual(Skip9Check);
}
