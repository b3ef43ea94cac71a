// Constructor of MergeNewWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeNewWindow
{
	/// <summary>
	/// As in the other windows, the base constructor receives all of args before any control is
	/// created with this as owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeNewWindow(params __Usual[] args) : base(args)
	{
		// Every ID in this window is a named constant from ReportFunctions2.MergeNewWindow2, so
		// renumbering happens there, not here.
		oDCMergeTypeSLE = new XMergeTypeSLE(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_MERGETYPESLE, new Point(12, 12), new Dimension(200, 22));
		oDCMergeTypeSLE.HyperLabel = new HyperLabel(new __Symbol("MergeTypeSLE"), "Merge Type");
		// The combo box is 200 by 120, so the next row starts at 166: 40 plus 120 plus a 6 gap.
		oDCSortCMB = new XComboBox(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_SORTCMB, new Point(12, 40), new Dimension(200, 120));
		oDCSortCMB.HyperLabel = new HyperLabel(new __Symbol("SortCMB"), "Sort");
		// The address group is followed by its five buttons at 192, 218, 244, 270 and 296.
		// FillUsing at the end, not position, makes them members.
		oDCAddressRBG = new RadioButtonGroup(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_ADDRESSRBG, new Point(12, 166), new Dimension(240, 20), "Address");
		oDCAddressRBG.HyperLabel = new HyperLabel(new __Symbol("AddressRBG"), "Address");
		oCCPrimaryRB = new XRadioButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PRIMARYRB, new Point(12, 192), new Dimension(200, 20), "Primary");
		oCCPrimaryRB.HyperLabel = new HyperLabel(new __Symbol("PrimaryRB"), "Primary");
		oCCBothRB = new XRadioButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_BOTHRB, new Point(12, 218), new Dimension(200, 20), "Both");
		oCCBothRB.HyperLabel = new HyperLabel(new __Symbol("BothRB"), "Both");
		oCCHomeRB = new XRadioButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_HOMERB, new Point(12, 244), new Dimension(200, 20), "Home");
		oCCHomeRB.HyperLabel = new HyperLabel(new __Symbol("HomeRB"), "Home");
		oCCWorkRB = new XRadioButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_WORKRB, new Point(12, 270), new Dimension(200, 20), "Work");
		oCCWorkRB.HyperLabel = new HyperLabel(new __Symbol("WorkRB"), "Work");
		oCCMailRB = new XRadioButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_MAILRB, new Point(12, 296), new Dimension(200, 20), "Mail");
		oCCMailRB.HyperLabel = new HyperLabel(new __Symbol("MailRB"), "Mail");
		// From here the first column holds nine XCheckBox10 controls in rows 26 apart, from 322
		// down to Employer at 530.
		oDCBothCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_BOTHCBX, new Point(12, 322), new Dimension(200, 20), "Both");
		oDCBothCBX.HyperLabel = new HyperLabel(new __Symbol("BothCBX"), "Both");
		oDCNoDupCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_NODUPCBX, new Point(12, 348), new Dimension(200, 20), "No Dup");
		oDCNoDupCBX.HyperLabel = new HyperLabel(new __Symbol("NoDupCBX"), "No Dup");
		oDCSpellCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_SPELLCBX, new Point(12, 374), new Dimension(200, 20), "Spell");
		oDCSpellCBX.HyperLabel = new HyperLabel(new __Symbol("SpellCBX"), "Spell");
		oDCSpouseCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_SPOUSECBX, new Point(12, 400), new Dimension(200, 20), "Spouse");
		oDCSpouseCBX.HyperLabel = new HyperLabel(new __Symbol("SpouseCBX"), "Spouse");
		oDCElimDupsCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_ELIMDUPSCBX, new Point(12, 426), new Dimension(200, 20), "Elim Dups");
		oDCElimDupsCBX.HyperLabel = new HyperLabel(new __Symbol("ElimDupsCBX"), "Elim Dups");
		oDCAddRelatedCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_ADDRELATEDCBX, new Point(12, 452), new Dimension(200, 20), "Add Related");
		oDCAddRelatedCBX.HyperLabel = new HyperLabel(new __Symbol("AddRelatedCBX"), "Add Related");
		oDCCombHouseholdCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_COMBHOUSEHOLDCBX, new Point(12, 478), new Dimension(200, 20), "Comb Household");
		oDCCombHouseholdCBX.HyperLabel = new HyperLabel(new __Symbol("CombHouseholdCBX"), "Comb Household");
		oDCCommentCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_COMMENTCBX, new Point(12, 504), new Dimension(200, 20), "Comment");
		oDCCommentCBX.HyperLabel = new HyperLabel(new __Symbol("CommentCBX"), "Comment");
		oDCEmployerCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_EMPLOYERCBX, new Point(12, 530), new Dimension(200, 20), "Employer");
		oDCEmployerCBX.HyperLabel = new HyperLabel(new __Symbol("EmployerCBX"), "Employer");
		// After row 530 the first column ends, and the remaining check boxes continue at the top
		// of a second column at x 292.
		oDCFirstGreetingCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FIRSTGREETINGCBX, new Point(292, 12), new Dimension(200, 20), "First Greeting");
		oDCFirstGreetingCBX.HyperLabel = new HyperLabel(new __Symbol("FirstGreetingCBX"), "First Greeting");
		oDCAffilInclCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_AFFILINCLCBX, new Point(292, 38), new Dimension(200, 20), "Affil Incl");
		oDCAffilInclCBX.HyperLabel = new HyperLabel(new __Symbol("AffilInclCBX"), "Affil Incl");
		oDCAddFamilyCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_ADDFAMILYCBX, new Point(292, 64), new Dimension(200, 20), "Add Family");
		oDCAddFamilyCBX.HyperLabel = new HyperLabel(new __Symbol("AddFamilyCBX"), "Add Family");
		oDCHistoryCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_HISTORYCBX, new Point(292, 90), new Dimension(200, 20), "History");
		oDCHistoryCBX.HyperLabel = new HyperLabel(new __Symbol("HistoryCBX"), "History");
		oDCAppendNotesCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_APPENDNOTESCBX, new Point(292, 116), new Dimension(200, 20), "Append Notes");
		oDCAppendNotesCBX.HyperLabel = new HyperLabel(new __Symbol("AppendNotesCBX"), "Append Notes");
		// The Email group is 240 by 20 and is followed by six include and exclude check boxes in
		// rows 168 to 298, below it rather than inside it.
		oDCEmailGB = new GroupBox(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_EMAILGB, new Point(292, 142), new Dimension(240, 20), "Email");
		oDCEmailGB.HyperLabel = new HyperLabel(new __Symbol("EmailGB"), "Email");
		oDCEMailIncludeCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_EMAILINCLUDECBX, new Point(292, 168), new Dimension(200, 20), "EMail Include");
		oDCEMailIncludeCBX.HyperLabel = new HyperLabel(new __Symbol("EMailIncludeCBX"), "EMail Include");
		oDCEmailExcludeCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_EMAILEXCLUDECBX, new Point(292, 194), new Dimension(200, 20), "Email Exclude");
		oDCEmailExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("EmailExcludeCBX"), "Email Exclude");
		oDCPhoneIncludeCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PHONEINCLUDECBX, new Point(292, 220), new Dimension(200, 20), "Phone Include");
		oDCPhoneIncludeCBX.HyperLabel = new HyperLabel(new __Symbol("PhoneIncludeCBX"), "Phone Include");
		oDCPhoneExcludeCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PHONEEXCLUDECBX, new Point(292, 246), new Dimension(200, 20), "Phone Exclude");
		oDCPhoneExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("PhoneExcludeCBX"), "Phone Exclude");
		oDCFaxIncludeCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FAXINCLUDECBX, new Point(292, 272), new Dimension(200, 20), "Fax Include");
		oDCFaxIncludeCBX.HyperLabel = new HyperLabel(new __Symbol("FaxIncludeCBX"), "Fax Include");
		oDCFaxExcludeCBX = new XCheckBox10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FAXEXCLUDECBX, new Point(292, 298), new Dimension(200, 20), "Fax Exclude");
		oDCFaxExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("FaxExcludeCBX"), "Fax Exclude");
		// The file name edit that follows is 22 high, so the row after it is 28 lower: 350 plus 28
		// gives 378.
		oDCFileNameGB = new GroupBox(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FILENAMEGB, new Point(292, 324), new Dimension(240, 20), "File Name");
		oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
		oDCFileNameSLE = new XTextSLE(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FILENAMESLE, new Point(292, 350), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// The merge type and sort order labels use XFixedText10Bold, while the count labels below
		// use XFixedText10.
		oDCMergeTypeFx = new XFixedText10Bold(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_MERGETYPEFX, new Point(292, 378), new Dimension(200, 20), "Merge Type");
		oDCMergeTypeFx.HyperLabel = new HyperLabel(new __Symbol("MergeTypeFx"), "Merge Type");
		oDCSortOrderFx = new XFixedText10Bold(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_SORTORDERFX, new Point(292, 404), new Dimension(200, 20), "Sort Order");
		oDCSortOrderFx.HyperLabel = new HyperLabel(new __Symbol("SortOrderFx"), "Sort Order");
		// The 16-high progress bar makes the next step 22: 430 to 452.
		oDCPrintBar = new XProgressBar(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PRINTBAR, new Point(292, 430), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// The help line is an XHelpText, not a fixed text like the labels around it.
		oDCFxHelp = new XHelpText(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FXHELP, new Point(292, 452), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCCurrentFx = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_CURRENTFX, new Point(292, 478), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		oDCFxCurrent = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FXCURRENT, new Point(292, 504), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		// CreatedFx at 530 ends the second column. Its partner FxCreated starts the third column
		// at x 572, y 12.
		oDCCreatedFx = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_CREATEDFX, new Point(292, 530), new Dimension(200, 20), "Created");
		oDCCreatedFx.HyperLabel = new HyperLabel(new __Symbol("CreatedFx"), "Created");
		oDCFxCreated = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FXCREATED, new Point(572, 12), new Dimension(200, 20), "Created");
		oDCFxCreated.HyperLabel = new HyperLabel(new __Symbol("FxCreated"), "Created");
		// The third column, 280 right of the second, holds the remaining labels at rows 26 apart
		// up to 194.
		oDCEmailFx = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_EMAILFX, new Point(572, 38), new Dimension(200, 20), "Email");
		oDCEmailFx.HyperLabel = new HyperLabel(new __Symbol("EmailFx"), "Email");
		oDCPhoneFx = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PHONEFX, new Point(572, 64), new Dimension(200, 20), "Phone");
		oDCPhoneFx.HyperLabel = new HyperLabel(new __Symbol("PhoneFx"), "Phone");
		oDCSortFx = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_SORTFX, new Point(572, 90), new Dimension(200, 20), "Sort");
		oDCSortFx.HyperLabel = new HyperLabel(new __Symbol("SortFx"), "Sort");
		oDCFaxFx = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FAXFX, new Point(572, 116), new Dimension(200, 20), "Fax");
		oDCFaxFx.HyperLabel = new HyperLabel(new __Symbol("FaxFx"), "Fax");
		oDCFxSort = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FXSORT, new Point(572, 142), new Dimension(200, 20), "Sort");
		oDCFxSort.HyperLabel = new HyperLabel(new __Symbol("FxSort"), "Sort");
		oDCRecordsFX = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_RECORDSFX, new Point(572, 168), new Dimension(200, 20), "Records");
		oDCRecordsFX.HyperLabel = new HyperLabel(new __Symbol("RecordsFX"), "Records");
		oDCFxRecords = new XFixedText10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_FXRECORDS, new Point(572, 194), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		// The buttons sit at x 862, which is 290 right of the 572 column. They are 110 by 26 and
		// stacked 32 apart: 12, 44, 76, 108, 140. The Merge Param button is a plain PushButton,
		// and Help is an XPushButton10.
		oCCPBMergeParam = new PushButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PBMERGEPARAM, new Point(862, 12), new Dimension(110, 26), "Merge Param");
		oCCPBMergeParam.HyperLabel = new HyperLabel(new __Symbol("PBMergeParam"), "Merge Param");
		oCCPBSelect = new XPushButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PBSELECT, new Point(862, 44), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBStart = new XPushButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PBSTART, new Point(862, 76), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PBCANCELABORT, new Point(862, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		oCCPBHelp = new XPushButton10(this, ReportFunctions2.MergeNewWindow2.MERGENEWWINDOW_PBHELP, new Point(862, 140), new Dimension(110, 26), "Help");
		oCCPBHelp.HyperLabel = new HyperLabel(new __Symbol("PBHelp"), "Help");
		// The values are the letters "P", "B", "H", "W" and "M" in button order, so the group's
		// value is one of these one-letter strings once a button is chosen.
		oDCAddressRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCPrimaryRB, "P" }),
			new __Array(new __Usual[] { oCCBothRB, "B" }),
			new __Array(new __Usual[] { oCCHomeRB, "H" }),
			new __Array(new __Usual[] { oCCWorkRB, "W" }),
			new __Array(new __Usual[] { oCCMailRB, "M" })
		}));
		// This fills the list from the same XFillMergeSortParams call that MergeConvWindow uses.
		// It runs before PostInit, so the items are in place when PostInit runs.
		oDCSortCMB.FillUsing(ZipCodes.Functions.XFillMergeSortParams());
		Caption = "New Merge";
		// Layout runs after all controls across the three columns and the button column exist.
		__PlainLayout();
		// PostInit gets args[0] and args[2] when present and NIL otherwise; args[1] is not passed
		// on.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
