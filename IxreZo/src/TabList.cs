// TabList: the list-code tab of FileSearch (declared nowhere in the part; worked out from its callers).
// FileSearch reads its date and mail-date check boxes, calls XValidFields, SaveParams, FillParams
// and EnableDisableControls; TabSearch sends it EnableDisableControls. Saved criteria use the
// "#DESC:values" form of XSearchTab, like the other tabs.
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class TabList : XSearchTab
{
	/// <summary>
	/// Four code entries. Entry n pairs by index with Skip n and Exclude n, and all three are saved
	/// and restored in 1-4 order as the CODE, CODS and CODX entries.
	/// </summary>
	protected XListSLE oDCList1SLE;
	protected XListSLE oDCList2SLE;
	protected XListSLE oDCList3SLE;
	protected XListSLE oDCList4SLE;
	protected XCheckBox oDCSkip1CBX;
	protected XCheckBox oDCSkip2CBX;
	protected XCheckBox oDCSkip3CBX;
	protected XCheckBox oDCSkip4CBX;
	protected XCheckBox oDCExclude1CBX;
	protected XCheckBox oDCExclude2CBX;
	protected XCheckBox oDCExclude3CBX;
	protected XCheckBox oDCExclude4CBX;
	protected XCheckBox oDCMatchAllCBX;
	/// <summary>
	/// Start and end of the date range, stored under DATE together with the date skip and exclude
	/// boxes.
	/// </summary>
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XCheckBox oDCDateSkipCBX;
	protected XCheckBox oDCDateExcludeCBX;
	/// <summary>
	/// Mail-date range, stored the same way under MAIL.
	/// </summary>
	protected XDateSLE oDCMailDate1SLE;
	protected XDateSLE oDCMailDate2SLE;
	protected XCheckBox oDCMailDateSkipCBX;
	protected XCheckBox oDCMailDateExcludeCBX;

	/// <summary>
	/// Each property wraps the check box object itself in a __Usual, so callers reach the control
	/// and not only its state.
	/// </summary>
	public virtual __Usual DateExcludeCBX => new __Usual((object)oDCDateExcludeCBX);
	public virtual __Usual DateSkipCBX => new __Usual((object)oDCDateSkipCBX);
	public virtual __Usual MailDateExcludeCBX => new __Usual((object)oDCMailDateExcludeCBX);

	/// <summary>
	/// Current text of the four code entries in order 1 to 4. XValidFields and SaveParams both use
	/// it, so the saved CODE order matches the aTmp[0..3] order that FillParams reads.
	/// </summary>
	private __Array Codes() => new __Array(new __Usual[] { oDCList1SLE.CurrentText, oDCList2SLE.CurrentText, oDCList3SLE.CurrentText, oDCList4SLE.CurrentText });

	/// <summary>Marks the list file as searched (sList) when any code or date is entered; fills a missing end date from the start date.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x)
	{
		// A lone start date becomes a one-day range: if the start is filled and the end empty, the
		// start is copied into the end. An end without a start is left as it is.
		if (Empty(oDCDate2SLE.Buffer) && !Empty(oDCDate1SLE.Buffer))
			oDCDate2SLE.Buffer = oDCDate1SLE.Buffer;
		if (Empty(oDCMailDate2SLE.Buffer) && !Empty(oDCMailDate1SLE.Buffer))
			oDCMailDate2SLE.Buffer = oDCMailDate1SLE.Buffer;
		// Any code counted by ACount, or either start date, sets sList to 1 on the parent. It is
		// only ever set here, never cleared, and the method always returns true.
		if (ZipCodes.Functions.ACount(Codes()) > 0 || !Empty(oDCDate1SLE.Buffer) || !Empty(oDCMailDate1SLE.Buffer))
			IVarPut(oParentWD, "sList", 1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SaveParams(params __Usual[] x)
	{
		// Each Save call gets the string built so far in its last slot and writes the updated
		// string back there. Reading it back before the next call carries all six entries, in the
		// order MATC, CODE, CODS, CODX, DATE, MAIL, into the result.
		string cSearchStr = Space(0);
		__Usual[] aArgs;
		aArgs = new __Usual[] { "MATC", new __Array(new __Usual[] { oDCMatchAllCBX.Checked }), ((__Usual)(cSearchStr)) };
		SaveVars(aArgs);
		cSearchStr = (string)aArgs[2];
		aArgs = new __Usual[] { "CODE", Codes(), ((__Usual)(cSearchStr)) };
		SaveVars(aArgs);
		cSearchStr = (string)aArgs[2];
		aArgs = new __Usual[] { "CODS", new __Array(new __Usual[] { oDCSkip1CBX.Checked, oDCSkip2CBX.Checked, oDCSkip3CBX.Checked, oDCSkip4CBX.Checked }), ((__Usual)(cSearchStr)) };
		SaveVars(aArgs);
		cSearchStr = (string)aArgs[2];
		aArgs = new __Usual[] { "CODX", new __Array(new __Usual[] { oDCExclude1CBX.Checked, oDCExclude2CBX.Checked, oDCExclude3CBX.Checked, oDCExclude4CBX.Checked }), ((__Usual)(cSearchStr)) };
		SaveVars(aArgs);
		cSearchStr = (string)aArgs[2];
		// SaveDates takes both dates and both flags in separate slots, so its string sits in slot
		// 5 instead of 2.
		aArgs = new __Usual[] { "DATE", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCDateSkipCBX.Checked, oDCDateExcludeCBX.Checked, ((__Usual)(cSearchStr)) };
		SaveDates(aArgs);
		cSearchStr = (string)aArgs[5];
		aArgs = new __Usual[] { "MAIL", oDCMailDate1SLE.Buffer, oDCMailDate2SLE.Buffer, oDCMailDateSkipCBX.Checked, oDCMailDateExcludeCBX.Checked, ((__Usual)(cSearchStr)) };
		SaveDates(aArgs);
		cSearchStr = (string)aArgs[5];
		return cSearchStr;
	}

	public virtual __Usual FillParams(string cFieldStr)
	{
		__Array aArr = (__Array)XSearchLn2Arr(cFieldStr);
		// Each line holds its tag in characters 2-5 and its values from character 7 on; for
		// "#CODS:Y,N,N,Y", fld is "CODS" and val is "Y,N,N,Y". aTmp, built from val by
		// XComma2Array, gives one element per control, and unknown tags are ignored.
		for (int i = 1; i <= (int)ALen(aArr); i++)
		{
			string fld = SubStr3((string)aArr[i - 1], 2, 4);
			string val = RTrim(SubStr2((string)aArr[i - 1], 7));
			__Array aTmp = ZipCodes.Functions.XComma2Array(val, false, 0u);
			// MATC compares the whole trimmed value, not aTmp, so only a value of exactly "Y"
			// checks the box.
			if (fld == "MATC")
				oDCMatchAllCBX.Checked = val == "Y";
			else if (fld == "CODE")
			{
				oDCList1SLE.Buffer = aTmp[0]; oDCList2SLE.Buffer = aTmp[1]; oDCList3SLE.Buffer = aTmp[2]; oDCList4SLE.Buffer = aTmp[3];
			}
			else if (fld == "CODS")
			{
				oDCSkip1CBX.Checked = aTmp[0] == "Y"; oDCSkip2CBX.Checked = aTmp[1] == "Y"; oDCSkip3CBX.Checked = aTmp[2] == "Y"; oDCSkip4CBX.Checked = aTmp[3] == "Y";
			}
			else if (fld == "CODX")
			{
				oDCExclude1CBX.Checked = aTmp[0] == "Y"; oDCExclude2CBX.Checked = aTmp[1] == "Y"; oDCExclude3CBX.Checked = aTmp[2] == "Y"; oDCExclude4CBX.Checked = aTmp[3] == "Y";
			}
			else if (fld == "DATE")
			{
				// SToD turns the saved year-month-day text back into dates; a flag counts as set
				// only for "Y".
				oDCDate1SLE.Buffer = SToD((string)aTmp[0]); oDCDate2SLE.Buffer = SToD((string)aTmp[1]);
				oDCDateSkipCBX.Checked = aTmp[2] == "Y"; oDCDateExcludeCBX.Checked = aTmp[3] == "Y";
			}
			else if (fld == "MAIL")
			{
				oDCMailDate1SLE.Buffer = SToD((string)aTmp[0]); oDCMailDate2SLE.Buffer = SToD((string)aTmp[1]);
				oDCMailDateSkipCBX.Checked = aTmp[2] == "Y"; oDCMailDateExcludeCBX.Checked = aTmp[3] == "Y";
			}
		}
		return __Usual._NIL;
	}

	/// <summary>0 locks the tab while a search runs; any other value unlocks it.</summary>
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		// Enables unless a first argument is given and loosely equals 0, so a call with no
		// argument enables the tab.
		bool lOn = !(x != null && x.Length >= 1 && __Usual.__InexactEquals(x[0], 0));
		foreach (VO.Control c in new VO.Control[] { oDCList1SLE, oDCList2SLE, oDCList3SLE, oDCList4SLE, oDCSkip1CBX, oDCSkip2CBX, oDCSkip3CBX, oDCSkip4CBX,
			oDCExclude1CBX, oDCExclude2CBX, oDCExclude3CBX, oDCExclude4CBX, oDCMatchAllCBX, oDCDate1SLE, oDCDate2SLE, oDCDateSkipCBX, oDCDateExcludeCBX,
			oDCMailDate1SLE, oDCMailDate2SLE, oDCMailDateSkipCBX, oDCMailDateExcludeCBX })
		{
			if (lOn) c.Enable(); else c.Disable();
		}
		return __Usual._NIL;
	}
}
