/*
 * Four small dialog windows and the combine dialog each drive one run of XMergeComb over the merge
 * work file held in GLOoIVLETWRK. XPreShow sets the caption and the explanatory text before the
 * window appears. PBStart runs from the start button: it builds a fresh XMergeComb around the
 * progress bar, passes it the window's count controls through one numbered set of properties,
 * calls a single operation and then closes the window. XWindowAxit clears the work file's index on
 * exit, and the MergeDupWindow subclasses also close oIvMaster when it is set. MergeCombWindow
 * opens the work file in XPreShow, so its PBStart relies on that call having run first.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public class MergeEmailDupWin : MergeUtilWindow
{
	/// <summary>
	/// Each window fills its own numbered property set on XMergeComb: 1 here, 2 for related
	/// persons, 3 for combining, 4 for affiliates and 5 for family. Only the slot-1 properties are
	/// set before the single call.
	/// </summary>
	public override __Usual PBStart(params __Usual[] x)
	{
		oMergeComb = new XMergeComb(oDCPrintBar);
		oMergeComb.FxInFile1 = oDCFxRecords;
		oMergeComb.FxChecked1 = oDCFxChecked;
		oMergeComb.FxFound1 = oDCFxFound;
		oMergeComb.FxRemaining1 = oDCFxRecords;
		// EnableDisableControls is called before the run starts. CloseWindow runs only after
		// RemoveEmailDups returns.
		EnableDisableControls(1);
		oMergeComb.RemoveEmailDups();
		CloseWindow();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		string cSS = "";
		base.XPreShow();
		Caption = "Eliminate Email Duplicates in Mail Merge File";

		cSS = "By running this program you will ELIMINATE duplicate email entries in the merge file.  This is a final safeguard against sending duplicate emails.";

		oDCFxInfo.Buffer = cSS;
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// Only the index is cleared here. Unlike the MergeDupWindow subclasses, this window closes
		// no oIvMaster.
		GLOoIVLETWRK.ClearIndex();
		return __Usual._NIL;
	}

	public MergeEmailDupWin(params __Usual[] x) : base(x)
	{
	}
}

public class MergeFamWindow : MergeDupWindow
{
	public override __Usual PBStart(params __Usual[] x)
	{
		oMergeComb = new XMergeComb(oDCPrintBar);
		oMergeComb.FxInFile5 = oDCFxRecords;
		oMergeComb.FxChecked5 = oDCFxChecked;
		oMergeComb.FxFound5 = oDCFxFound;
		oMergeComb.FxRemaining5 = oDCFxRecords;
		EnableDisableControls(1);
		oMergeComb.AddFamily();
		CloseWindow();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		string cSS = "";
		base.XPreShow();
		Caption = "Add Family Members to Mail Merge File";

		cSS = "This program checks your mail-merge file to ADD to that file any record that matches the last name and address -- or is a related person, if that record";
		cSS += " is not already included in the mail merge file.";
		oDCFxInfo.Buffer = cSS;
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// oIvMaster may never have been set, so it is closed only when it is non-null. The index
		// is cleared either way.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}

		GLOoIVLETWRK.ClearIndex();
		return __Usual._NIL;
	}

	public MergeFamWindow(params __Usual[] x) : base(x)
	{
	}
}

public class MergeLinkWindow : MergeDupWindow
{
	public override __Usual PBStart(params __Usual[] x)
	{
		oMergeComb = new XMergeComb(oDCPrintBar);
		oMergeComb.FxInFile4 = oDCFxRecords;
		oMergeComb.FxChecked4 = oDCFxChecked;
		oMergeComb.FxFound4 = oDCFxFound;
		oMergeComb.FxRemaining4 = oDCFxRecords;
		EnableDisableControls(1);
		oMergeComb.AddAffil();
		CloseWindow();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		string cSS = "";
		base.XPreShow();
		Caption = "Add Affiliates to Mail Merge File";

		cSS = "This program checks your mail-merge file to ADD to that file any record marked as an affiliate to any mail merge record if that record";
		cSS += " is not already included in the mail merge file.";
		oDCFxInfo.Buffer = cSS;
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// The same guarded close as in the other MergeDupWindow subclasses, followed by the index
		// clear.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}

		GLOoIVLETWRK.ClearIndex();
		return __Usual._NIL;
	}

	public MergeLinkWindow(params __Usual[] x) : base(x)
	{
	}
}

public class MergeRelWindow : MergeDupWindow
{
	public override __Usual PBStart(params __Usual[] x)
	{
		oMergeComb = new XMergeComb(oDCPrintBar);
		oMergeComb.FxInFile2 = oDCFxRecords;
		oMergeComb.FxChecked2 = oDCFxChecked;
		oMergeComb.FxFound2 = oDCFxFound;
		oMergeComb.FxRemaining2 = oDCFxRecords;
		EnableDisableControls(1);
		oMergeComb.AddRelated();
		CloseWindow();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		string cSS = "";
		base.XPreShow();
		Caption = "Add Related Person to Mail Merge File";

		cSS = "This program checks your mail-merge file to ADD to that file the RELATED PERSON to each mail merge record if that person";
		cSS += " is not already included in the mail merge file.";
		oDCFxInfo.Buffer = cSS;
		return true;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// oIvMaster is closed only when set, and the work file's index is then cleared.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}

		GLOoIVLETWRK.ClearIndex();
		return __Usual._NIL;
	}

	public MergeRelWindow(params __Usual[] x) : base(x)
	{
	}
}

public partial class MergeCombWindow : XDialogWindow
{
	protected XPushButton oCCPBStart;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCCheckedFx;
	protected XFixedText oDCFoundFx;
	protected XFixedText oDCFxFound;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxInFile;
	protected XFixedText oDCInFileFx;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCFxInfo;
	protected RadioButtonGroup oDCMrMrsRBG;
	protected RadioButton oCCRadioButton1;
	protected RadioButton oCCRadioButton2;
	protected XFixedText oDCFxSort;
	protected XFixedText oDCFxRecords;
	protected XFixedText oDCRecordsFX;
	protected XFixedText oDCSortFx;
	protected XFixedText oDCCreatedFx;
	protected XFixedText oDCFxCreated;
	protected XFixedText oDCFxCurrent;
	protected XFixedText oDCCurrentFx;
	private FileSpec oFileSpec;
	private XMergeComb oMergeComb;

	/// <summary>
	/// Reveals the progress and count controls that XPreShow hid and shows the work file's record
	/// count. It then runs CombineEm for pass 1 and then pass 2, in that order, with AllMembers
	/// taken from the radio group.
	/// </summary>
	public virtual __Usual PBStart(params __Usual[] x)
	{
		//===Called when user clicks OK

		oCCPBStart.Disable();
		oDCPrintBar.Show();
		oDCInFileFx.Show();
		oDCCheckedFx.Show();
		oDCFoundFx.Show();
		oDCFxInFile.Show();
		oDCFxChecked.Show();
		oDCFxFound.Show();
		// The picture "9,999,999" adds thousands separators, so 12345 records show as 12,345,
		// padded to the picture's width.
		oDCFxInFile.Buffer = Transform(GLOoIVLETWRK.RecCount, "9,999,999");

		oMergeComb = new XMergeComb(oDCPrintBar);
		oMergeComb.FxInFile3 = oDCFxRecords;
		oMergeComb.FxChecked3 = oDCFxChecked;
		oMergeComb.FxFound3 = oDCFxFound;
		oMergeComb.FxRemaining3 = oDCFxRecords;
		// The radio group's value is a string. Val turns the default "1" set in XPreShow into the
		// number 1.
		oMergeComb.AllMembers = Val(oDCMrMrsRBG.Value);
		oMergeComb.CombineEm(1);
		oMergeComb.CombineEm(2);

		CloseWindow();
		return __Usual._NIL;
	}

	public override __Usual XPreShow(params __Usual[] x)
	{
		string cSS = "";

		// The progress and count controls stay hidden until PBStart shows them.
		oDCPrintBar.Hide();
		oDCInFileFx.Hide();
		oDCCheckedFx.Hide();
		oDCFoundFx.Hide();
		oDCFxInFile.Hide();
		oDCFxChecked.Hide();
		oDCFxFound.Hide();

		cSS = "This program places into the same mail merge record persons, matching LAST NAMES, ADDRESSES and CITIES.  If you notice that some records aren't matching up, go to the appropriate master file records";
		cSS += " and you'll notice that the last names, addresses and/or cities are in some way different.";

		oDCFxInfo.Buffer = cSS;

		// Preselects the first radio button, which is the value PBStart reads when the user makes
		// no other choice.
		oDCMrMrsRBG.Value = "1";

		// The work file has to be opened here, because its FileSpec and RecCount are read in the
		// lines below.
		XOpenLetWrk();
		//===Get file date and size

		oFileSpec = (FileSpec)__Usual.ToObject(GLOoIVLETWRK.FileSpec);

		oDCFxCurrent.Buffer = oFileSpec.FullPath;
		// The change date is formatted by DToC, and the change time is appended after " at ".
		oDCFxCreated.Buffer = DToC(oFileSpec.DateChanged) + " at " + oFileSpec.TimeChanged;
		oDCFxRecords.Buffer = Str2(GLOoIVLETWRK.RecCount, 7);
		oDCFxSort.Buffer = GLOcLETORDER;

		return true;
	}
}
