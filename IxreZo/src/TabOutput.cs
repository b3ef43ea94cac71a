/*
 * Runs the output-options tab of a search window. A set of output-mode checkboxes (print/display,
 * mail merge, no output, USPS, sample, walk list, labels, browse, special output, group browser,
 * map file) work as one choice: when one is checked, ButtonClick calls EnableDisableControls with
 * that mode's number, which enables the mode's own option controls and clears and disables the
 * other modes. ButtonClick2 and EditChange keep the output file name's extension in step with the
 * chosen file type, and EditChange also fills the label sizes from the label table. Several steps
 * reach the sibling search tab through late-bound lookups of TabSearch on the parent window, to
 * set, enable or disable its controls. PostInit sets the defaults, partly from the operator
 * record. SaveParams turns the options into a keyed string and FillParams reads that string back.
 */
using XSharp;
using CoreFunctions = XSharp.Core.Functions;
using RuntimeFunctions = XSharp.RT.Functions;

public partial class TabOutput : XSearchTab
{
    protected XCheckBoxBold browseCheckBox;
    protected XFixedText10 oDCBrowseFx;
    protected VO.GroupBox oDCBrowseGB;
    protected XCheckBoxBold noOutputCheckBox;
    protected XFixedText oDCSearchFileFx;
    protected VO.GroupBox noOutputGroup;
    protected VO.GroupBox oDCPrnDispGB;
    protected XCheckBoxBold oDCPrintDisplayCBX;
    protected XCheckBox10 detailCheckBox;
    protected XCheckBox10 oDCGreetingCBX;
    protected XCheckBox10 occupationCheckBox;
    protected XCheckBox10 notepadCheckBox;
    protected XCheckBox10 voteHistoryCheckBox;
    protected XCheckBox10 surveyCheckBox;
    protected XCheckBox10 oDCTotalsCBX;
    protected XCheckBox10 oDCLogHisCBX;
    protected XCheckBoxBold uspsCheckBox;
    protected XCheckBox10 bothAddressCheckBox;
    protected VO.GroupBox uspsGroup;
    protected XCheckBoxBold oDCLabelsCBX;
    /// <summary>
    /// Label-form picker. Its RefArray holds one row per label form: column 1 is the form type and
    /// columns 3 to 10 are the sizes that EditChange copies into the eight number fields below.
    /// ArrayIdx gives the matched row, and EditChange only acts when it is above 0.
    /// </summary>
    protected XLabelFormSLE oDCLabelsSLE;
    protected XNumberSLE oDCLHeightSLE;
    protected XNumberSLE oDCLWidthSLE;
    protected XNumberSLE oDCLTOffsetSLE;
    protected XNumberSLE oDCLLOffsetSLE;
    protected XNumberSLE oDCLAcrossSLE;
    protected XNumberSLE oDCLRowsSLE;
    protected XNumberSLE oDCLSpacesSLE;
    protected XNumberSLE oDCLLinesSLE;
    protected VO.GroupBox oDCLabelsGB;
    protected XCheckBoxBold oDCPrintOnlyCBX;
    protected XFixedText10 oDCPrintOnlyFx;
    protected VO.GroupBox oDCPrintOnlyGBX;
    protected XCheckBoxBold oDCMergeCBX;
    protected XCheckBox10 markCheckBox;
    protected XCheckBox10 oDCUnmailedCBX;
    protected XCheckBox10 bothCheckBox;
    protected XCheckBox10 noDuplicateCheckBox;
    protected XCheckBox10 oDCEmployerCBX;
    protected XCheckBox10 spellCheckBox;
    protected XCheckBox10 oDCSpouseCBX;
    protected XCheckBox10 oDCFirstGreetingCBX;
    protected XCheckBox10 oDCCommentCBX;
    protected XPushButton10 oCCPBMergeParam;
    protected XCheckBox10 oDCHistoryCBX;
    protected XCheckBox10 oDCAppendNotesCBX;
    protected XCheckBox10 oDCElimDupsCBX;
    protected XCheckBox10 oDCAddRelatedCBX;
    protected XCheckBox10 oDCCombHouseholdCBX;
    protected XCheckBox10 oDCAffilIncludeCBX;
    protected XCheckBox10 oDCAddFamilyCBX;
    protected VO.GroupBox oDCMergeGB;
    protected XCheckBoxBold oDCGroupBrowserCBX;
    protected VO.GroupBox oDCGroupBrowserGB;
    protected XCheckBoxBold walkListCheckBox;
    protected XCheckBox10 oDCVoteWHistCBX;
    protected XCheckBox10 oDCSelectedElectCBX;
    protected XNumberSLE oDCMaxElectSLE;
    protected XCheckBox10 oDCStreetBreakCBX;
    protected XCheckBox10 oDCPhoneNumbersCBX;
    protected XCheckBox10 voterIdCheckBox;
    protected XCheckBox10 surveyFormCheckBox;
    protected XCheckBox10 oDCLongFormCBX;
    protected XComboBox oDCFontCMB;
    protected VO.FixedText oDCWalkListFontFx;
    protected VO.FixedText oDCMaxElectFx;
    protected VO.GroupBox walkGroup;
    /// <summary>
    /// Sort choice. ButtonClick sets it to "N" for no output and to "0" for the walk list, PostInit
    /// defaults it to "A", and PBMergeParam hands this control itself to the merge dialog.
    /// </summary>
    protected XComboBox oDCSortCMB;
    protected XCheckBoxBold oDCSampleCBX;
    protected XNumberSLE oDCSampleSizeSLE;
    protected XFixedText oDCSampleSizeFx;
    protected VO.GroupBox pollGroup;
    protected XFixedTextBold oDCSortFx;
    protected XFixedText10 oDCLHeightFx;
    protected XFixedText10 labelWidthText;
    protected XFixedText10 oDCLLinesFx;
    protected XFixedText10 oDCLTOffsetFx;
    protected XFixedText10 oDCLLOffsetFx;
    protected XFixedText10 oDCLAcrossFx;
    protected XFixedText10 oDCLRowsFx;
    protected XFixedText10 oDCLSpacesFx;
    protected XCheckBoxBold oDCSpecialOutputCBX;
    protected XComboBox oDCSpecialOutputCMB;
    protected VO.GroupBox oDCSpecialOutputGBX;
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected XFixedText oDCFileNameFx;
    protected XCheckBox10 oDCMapFileCBX;
    protected XTextSLE oDCMapFileSLE;
    protected XPushButton oCCPBMapSelect;
    /// <summary>
    /// File-type box. Its Value is a one-letter code (S, C, D or F) that ButtonClick2, PBSelect and
    /// EnableDisableControls test, while EditChange reads its displayed caption text instead.
    /// </summary>
    protected XMergeTypeSLE oDCFileTypeSLE;
    protected XFixedText10 oDCFileTypeFx;
    /// <summary>
    /// Form type of the label row whose sizes were last copied into the size fields. EditChange
    /// refills those fields only when the picked row's type differs from this value, so a repeated
    /// edit event for the same form leaves hand-typed sizes alone.
    /// </summary>
    private short nRLabelType = 0;

    /// <summary>
    /// Each of these properties wraps the control object itself in a __Usual, not its state, so a
    /// caller gets the live control and can read or change it.
    /// </summary>
    public virtual __Usual AddFamilyCBX => new __Usual((object)oDCAddFamilyCBX);

    public virtual __Usual AddRelatedCBX => new __Usual((object)oDCAddRelatedCBX);

    public virtual __Usual AffilIncludeCBX => new __Usual((object)oDCAffilIncludeCBX);

    /// <summary>
    /// Unlike the properties around it, this one returns the append-notes box's checked state
    /// rather than the control.
    /// </summary>
    public virtual __Usual AppendNotes => oDCAppendNotesCBX.Checked;

    public virtual __Usual AppendNotesCBX => new __Usual((object)oDCAppendNotesCBX);

    public virtual __Usual BothAddrCBX => new __Usual((object)bothAddressCheckBox);

    public virtual __Usual BothCBX => new __Usual((object)bothCheckBox);

    public virtual __Usual BrowseCBX => new __Usual((object)browseCheckBox);

    public virtual __Usual CombHouseholdCBX => new __Usual((object)oDCCombHouseholdCBX);

    public virtual __Usual CommentCBX => new __Usual((object)oDCCommentCBX);

    public virtual __Usual DetailCBX => new __Usual((object)detailCheckBox);

    public virtual __Usual ElimDupsCBX => new __Usual((object)oDCElimDupsCBX);

    /// <summary>
    /// Returns false whatever the state of oDCEmployerCBX, which EmployerCBX exposes separately.
    /// </summary>
    public virtual __Usual Employer => false;

    public virtual __Usual EmployerCBX => new __Usual((object)oDCEmployerCBX);

    public virtual __Usual FileNameSLE => new __Usual((object)oDCFileNameSLE);

    public virtual __Usual FileTypeSLE => new __Usual((object)oDCFileTypeSLE);

    public virtual __Usual FirstGreetingCBX => new __Usual((object)oDCFirstGreetingCBX);

    public virtual __Usual FontCMB => new __Usual((object)oDCFontCMB);

    public virtual __Usual GreetingCBX => new __Usual((object)oDCGreetingCBX);

    public virtual __Usual GroupBrowserCBX => new __Usual((object)oDCGroupBrowserCBX);

    public virtual __Usual HistoryCBX => new __Usual((object)oDCHistoryCBX);

    public virtual __Usual LabelsCBX => new __Usual((object)oDCLabelsCBX);

    public virtual __Usual LabelsSLE => new __Usual((object)oDCLabelsSLE);

    public virtual __Usual LAcrossSLE => new __Usual((object)oDCLAcrossSLE);

    public virtual __Usual LHeightSLE => new __Usual((object)oDCLHeightSLE);

    public virtual __Usual LLinesSLE => new __Usual((object)oDCLLinesSLE);

    public virtual __Usual LLOffsetSLE => new __Usual((object)oDCLLOffsetSLE);

    public virtual __Usual LogHisCBX => new __Usual((object)oDCLogHisCBX);

    public virtual __Usual LongFormCBX => new __Usual((object)oDCLongFormCBX);

    public virtual __Usual LRowsSLE => new __Usual((object)oDCLRowsSLE);

    public virtual __Usual LSpacesSLE => new __Usual((object)oDCLSpacesSLE);

    public virtual __Usual LTOffsetSLE => new __Usual((object)oDCLTOffsetSLE);

    public virtual __Usual LWidthSLE => new __Usual((object)oDCLWidthSLE);

    public virtual __Usual MapFileCBX => new __Usual((object)oDCMapFileCBX);

    public virtual __Usual MapFileSLE => new __Usual((object)oDCMapFileSLE);

    public virtual __Usual MarkCBX => new __Usual((object)markCheckBox);

    public virtual __Usual MaxElectSLE => new __Usual((object)oDCMaxElectSLE);

    public virtual __Usual MergeCBX => new __Usual((object)oDCMergeCBX);

    public virtual __Usual NoDupCBX => new __Usual((object)noDuplicateCheckBox);

    public virtual __Usual NoOutputCBX => new __Usual((object)noOutputCheckBox);

    public virtual __Usual NotepadCBX => new __Usual((object)notepadCheckBox);

    public virtual __Usual OccuCBX => new __Usual((object)occupationCheckBox);

    public virtual __Usual PhoneNumbersCBX => new __Usual((object)oDCPhoneNumbersCBX);

    public virtual __Usual PrintDisplayCBX => new __Usual((object)oDCPrintDisplayCBX);

    public virtual __Usual PrintOnlyCBX => new __Usual((object)oDCPrintOnlyCBX);

    public virtual __Usual SampleCBX => new __Usual((object)oDCSampleCBX);

    public virtual __Usual SampleSizeSLE => new __Usual((object)oDCSampleSizeSLE);

    public virtual __Usual SelectedElectCBX => new __Usual((object)oDCSelectedElectCBX);

    public virtual __Usual SortCMB => new __Usual((object)oDCSortCMB);

    public virtual __Usual SpecialOutputCBX => new __Usual((object)oDCSpecialOutputCBX);

    public virtual __Usual SpecialOutputCMB => new __Usual((object)oDCSpecialOutputCMB);

    public virtual __Usual SpellCBX => new __Usual((object)spellCheckBox);

    public virtual __Usual SpouseCBX => new __Usual((object)oDCSpouseCBX);

    public virtual __Usual StreetBreakCBX => new __Usual((object)oDCStreetBreakCBX);

    public virtual __Usual SurveyCBX => new __Usual((object)surveyCheckBox);

    public virtual __Usual SurveyFormCBX => new __Usual((object)surveyFormCheckBox);

    public virtual __Usual TotalsCBX => new __Usual((object)oDCTotalsCBX);

    public virtual __Usual UnmailedCBX => new __Usual((object)oDCUnmailedCBX);

    public virtual __Usual USPSCBX => new __Usual((object)uspsCheckBox);

    public virtual __Usual VoteHistCBX => new __Usual((object)voteHistoryCheckBox);

    public virtual __Usual VoterIDCBX => new __Usual((object)voterIdCheckBox);

    public virtual __Usual VoteWHistCBX => new __Usual((object)oDCVoteWHistCBX);

    public virtual __Usual WalkListCBX => new __Usual((object)walkListCheckBox);

    /// <summary>
    /// Compares a late-bound value with the logical constant. The checkbox tests throughout the
    /// class go through this helper and IsFalse.
    /// </summary>
    private static bool IsTrue(__Usual value)
    {
        return __Usual.__InexactEquals(value, true);
    }

    private static bool IsFalse(__Usual value)
    {
        return __Usual.__InexactEquals(value, false);
    }

    /// <summary>
    /// Looks up the search tab through the parent window's TabSearch on every access instead of
    /// caching it, so every helper below works on whatever that property holds at the time of the
    /// call.
    /// </summary>
    private object SearchTab
    {
        get { return __Usual.ToObject(RuntimeFunctions.IVarGet(oParentWD, "TabSearch")); }
    }

    /// <summary>
    /// Fetches a control of the search tab by its instance-variable name, such as "SummaryCBX".
    /// </summary>
    private object SearchTabControl(string controlName)
    {
        return __Usual.ToObject(RuntimeFunctions.IVarGet(SearchTab, controlName));
    }

    /// <summary>
    /// Assigns one property of a named search-tab control, for example Checked or VALUE.
    /// </summary>
    private void SetSearchTabControl(string controlName, string propertyName, __Usual value)
    {
        RuntimeFunctions.IVarPut(SearchTabControl(controlName), propertyName, value);
    }

    /// <summary>
    /// Calls a method with no arguments on a named search-tab control by name. It is used here only
    /// for Enable and Disable.
    /// </summary>
    private void SendToSearchTabControl(string controlName, string methodName)
    {
        RuntimeFunctions.__InternalSend(RuntimeFunctions.IVarGet(SearchTab, controlName), methodName);
    }

    /// <summary>
    /// Returns true as soon as one of the fields Code1SLE to Code&lt;codeCount&gt;SLE on the named
    /// tab shows "AUC", and false when codeCount is 0 or none match. The tab is fetched again on
    /// each pass.
    /// </summary>
    private bool HasAucCode(string tabName, int codeCount)
    {
        for (int nCode = 1; nCode <= codeCount; nCode++)
        {
            object tab = __Usual.ToObject(RuntimeFunctions.IVarGet(oParentWD, tabName));
            object codeEdit = __Usual.ToObject(RuntimeFunctions.IVarGet(tab, "Code" + nCode + "SLE"));
            if (__Usual.__InexactEquals(RuntimeFunctions.IVarGet(codeEdit, "CurrentText"), "AUC"))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reads the label table by 1-based row and column and converts both to the 0-based indexing of
    /// the __Array. For example, (2, 3) returns element [1, 2].
    /// </summary>
    private __Usual LabelFormValue(int nRow, int nColumn)
    {
        return ((XSharp.__Array)oDCLabelsSLE.RefArray)[nRow - 1, nColumn - 1];
    }

    /// <summary>
    /// Click handler for the whole tab. After the base handler and the SkipEdit guard, it either
    /// forces print/display when the search tab's summary box is on, or dispatches on the clicked
    /// control's NameSym. Afterwards two rules run on every click: an empty mode set falls back to
    /// print/display, and the search tab's summary and memo boxes follow the print/display box.
    /// </summary>
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // The event arrives as an optional first argument. With no argument, oControl ends up from
        // a default __Usual, and the NameSym read in the dispatch below needs a real control.
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl = (VO.Control)__Usual.ToObject(oControlEvent != __Usual._NIL
            ? RuntimeFunctions.IVarGet(__Usual.ToObject(oControlEvent), "Control")
            : default(__Usual));
        // The base handler runs before the SkipEdit check, so it sees every click, including those
        // this class then ignores.
        base.ButtonClick(oControlEvent);
        if (SkipEdit)
        {
            return __Usual._NIL;
        }
        // While the search tab's summary box is on, any click here forces mode 11 (print/display
        // checked, detail boxes cleared and disabled) and the clicked control is not examined at
        // all.
        if (IsTrue(RuntimeFunctions.IVarGet(SearchTabControl("SummaryCBX"), "Checked")))
        {
            oDCPrintDisplayCBX.Checked = true;
            EnableDisableControls(11);
        }
        else
        {
            // Most branches act only when their box has just become checked. Unchecking a mode box
            // runs nothing here, and the fallback after the dispatch then restores print/display
            // if no other mode is left on.
            __Symbol controlName = (__Symbol)oControl.NameSym;
            if (controlName == FormFieldSymbols._printdisplaycbx)
            {
                if (IsTrue(oDCPrintDisplayCBX.Checked))
                {
                    EnableDisableControls(1);
                }
            }
            else if (controlName == FormFieldSymbols._mergecbx)
            {
                if (IsTrue(oDCMergeCBX.Checked))
                {
                    // Merge sets the search tab's style combo to "1" first, then applies mode 2.
                    // It then reruns ButtonClick2 with the current type code, so the file name
                    // switches to the merge base and the right extension.
                    SetSearchTabControl("NStyleCMB", "VALUE", "1");
                    EnableDisableControls(2);
                    ButtonClick2(oDCFileTypeSLE.Value);
                }
            }
            else if (controlName == FormFieldSymbols._nooutputcbx)
            {
                if (IsTrue(noOutputCheckBox.Checked))
                {
                    // No output forces the sort combo to "N" before mode 3 disables the other
                    // modes.
                    oDCSortCMB.Value = "N";
                    EnableDisableControls(3);
                }
            }
            else if (controlName == FormFieldSymbols._uspscbx)
            {
                if (IsTrue(uspsCheckBox.Checked))
                {
                    EnableDisableControls(4);
                    // USPS mode also reruns ButtonClick2, so a name that is exactly the merge base
                    // becomes the postal base with the current extension.
                    ButtonClick2(oDCFileTypeSLE.Value);
                }
            }
            else if (controlName == FormFieldSymbols._samplecbx)
            {
                if (IsTrue(oDCSampleCBX.Checked))
                {
                    // Sampling limits the search to individuals: the search tab's individual box
                    // is checked and its PAC and vendor boxes are cleared before mode 5 applies.
                    SetSearchTabControl("IndividualCBX", "Checked", true);
                    SetSearchTabControl("PACCBX", "Checked", false);
                    SetSearchTabControl("VendorCBX", "Checked", false);
                    EnableDisableControls(5);
                }
            }
            else if (controlName == FormFieldSymbols._walklistcbx)
            {
                if (IsTrue(walkListCheckBox.Checked))
                {
                    // The walk list uses sort "0" and style "4" and, like sampling, restricts the
                    // search tab to individuals before mode 6.
                    oDCSortCMB.Value = "0";
                    SetSearchTabControl("IndividualCBX", "Checked", true);
                    SetSearchTabControl("PACCBX", "Checked", false);
                    SetSearchTabControl("VendorCBX", "Checked", false);
                    SetSearchTabControl("NStyleCMB", "VALUE", "4");
                    EnableDisableControls(6);
                }
            }
            else if (controlName == FormFieldSymbols._votewhistcbx)
            {
                // The elections limit, its label and the selected-elections box follow this box
                // both ways. EnableDisableControls(6) applies the same rule when the walk list is
                // turned on.
                if (IsTrue(oDCVoteWHistCBX.Checked))
                {
                    oDCMaxElectSLE.Enable();
                    oDCMaxElectFx.Enable();
                    oDCSelectedElectCBX.Enable();
                }
                else
                {
                    oDCMaxElectSLE.Disable();
                    oDCMaxElectFx.Disable();
                    oDCSelectedElectCBX.Disable();
                }
            }
            else if (controlName == FormFieldSymbols._surveyformcbx)
            {
                if (IsTrue(surveyFormCheckBox.Checked))
                {
                    // Checking the survey form also turns vote history on and sets the elections
                    // limit to 6, which replaces the value that PostInit loaded (24 when none is
                    // stored).
                    oDCVoteWHistCBX.Checked = true;
                    oDCMaxElectSLE.Enable();
                    oDCMaxElectSLE.Buffer = 6;
                    oDCMaxElectFx.Enable();
                    oDCSelectedElectCBX.Enable();
                }
            }
            else if (controlName == FormFieldSymbols._labelscbx)
            {
                if (IsTrue(oDCLabelsCBX.Checked))
                {
                    // Labels mode sets the search tab's style to "2" after
                    // EnableDisableControls(7) and moves focus to the label-form picker, ready for
                    // EditChange to fill the sizes.
                    EnableDisableControls(7);
                    SetSearchTabControl("NStyleCMB", "VALUE", "2");
                    oDCLabelsSLE.SetFocus();
                }
            }
            else if (controlName == FormFieldSymbols._browsecbx)
            {
                if (IsTrue(browseCheckBox.Checked))
                {
                    EnableDisableControls(8);
                }
            }
            else if (controlName == FormFieldSymbols._specialoutputcbx)
            {
                if (IsTrue(oDCSpecialOutputCBX.Checked))
                {
                    // Special output sets the style combo to "1" before mode 9, the same as merge.
                    SetSearchTabControl("NStyleCMB", "VALUE", "1");
                    EnableDisableControls(9);
                }
            }
            else if (controlName == FormFieldSymbols._groupbrowsercbx)
            {
                if (IsTrue(oDCGroupBrowserCBX.Checked))
                {
                    EnableDisableControls(12);
                }
            }
            else if (controlName == FormFieldSymbols._elimdupscbx)
            {
                // Only checking the eliminate-duplicates box clears the no-duplicate box. Checking
                // the no-duplicate box has no branch here, so both can end up checked that way.
                if (IsTrue(oDCElimDupsCBX.Checked) &&
                    IsTrue(noDuplicateCheckBox.Checked))
                {
                    noDuplicateCheckBox.Checked = false;
                }
            }
            else if (controlName == FormFieldSymbols._standardrb)
            {
                // The file-type radio buttons pass their one-letter code straight to ButtonClick2:
                // S standard, C delimited, D Foxpro, F fixed.
                ButtonClick2("S");
            }
            else if (controlName == FormFieldSymbols._delimitedrb)
            {
                ButtonClick2("C");
            }
            else if (controlName == FormFieldSymbols._foxprorb)
            {
                ButtonClick2("D");
            }
            else if (controlName == FormFieldSymbols._fixedrb)
            {
                ButtonClick2("F");
            }
            else if (controlName == FormFieldSymbols._printonlycbx)
            {
                if (IsTrue(oDCPrintOnlyCBX.Checked))
                {
                    // Print-only changes only the caption of the print/display box here. No mode
                    // is switched.
                    oDCPrintDisplayCBX.Caption = "Print";
                }
                else
                {
                    oDCPrintDisplayCBX.Caption = "Display/Print";
                }
            }
            else if (controlName == FormFieldSymbols._mapfilecbx)
            {
                if (IsTrue(oDCMapFileCBX.Checked))
                {
                    EnableDisableControls(10);
                }
            }
        }
        // If this click left none of these eleven mode boxes checked (for example, the user
        // unchecked the walk list), print/display is turned back on with mode 1. A click that gets
        // past SkipEdit therefore always ends with at least one mode checked.
        if (IsFalse(oDCPrintDisplayCBX.Checked) &&
            IsFalse(oDCMergeCBX.Checked) &&
            IsFalse(noOutputCheckBox.Checked) &&
            IsFalse(uspsCheckBox.Checked) &&
            IsFalse(oDCSampleCBX.Checked) &&
            IsFalse(walkListCheckBox.Checked) &&
            IsFalse(oDCLabelsCBX.Checked) &&
            IsFalse(browseCheckBox.Checked) &&
            IsFalse(oDCGroupBrowserCBX.Checked) &&
            IsFalse(oDCSpecialOutputCBX.Checked) &&
            IsFalse(oDCMapFileCBX.Checked))
        {
            oDCPrintDisplayCBX.Checked = true;
            EnableDisableControls(1);
        }
        // The search tab's summary and memo boxes can be used only while print/display is checked.
        // When it is off, they are unticked before they are disabled, so no hidden tick stays
        // behind.
        if (IsFalse(oDCPrintDisplayCBX.Checked))
        {
            SetSearchTabControl("SummaryCBX", "Checked", false);
            SetSearchTabControl("MemoInclCBX", "Checked", false);
            SendToSearchTabControl("SummaryCBX", "Disable");
            SendToSearchTabControl("MemoInclCBX", "Disable");
        }
        else
        {
            SendToSearchTabControl("SummaryCBX", "Enable");
            SendToSearchTabControl("MemoInclCBX", "Enable");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the output file name for a file-type code (S, C, D or F). S writes the full standard
    /// name. The other codes choose an extension, then either build a name from the merge or postal
    /// base when the field is blank, or replace the extension of the name already there. The same
    /// call, under profile 3, ticks the comment box for AUC codes and allows history and
    /// append-notes only for "C".
    /// </summary>
    public virtual __Usual ButtonClick2(params __Usual[] args)
    {
        __Usual cValue = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cExt = "";
        string cCurrent;
        uint nPos;
        // Base names without extension, built from the temp path and user number. The trailing
        // comments give the extension each base gets for the standard type.
        string cMergeFile = ZipCodes.Functions.GLOcTEMPPATH + "LET" + ZipCodes.Functions.GLOcUSERNO;  // Ext .wrk
        string cPostalFile = ZipCodes.Functions.GLOcTEMPPATH + "PSF" + ZipCodes.Functions.GLOcUSERNO;  // Ext .ksh
        if (__Usual.__InexactEquals(cValue, "S"))  // Standard
        {
            // For S the whole field is replaced: merge gives the .WRK name and any other mode the
            // .KSH name. cExt stays empty, and the S test below skips the replacement step.
            if (IsTrue(oDCMergeCBX.Checked))
            {
                oDCFileNameSLE.CurrentText = cMergeFile + ".WRK";
            }
            else
            {
                oDCFileNameSLE.CurrentText = cPostalFile + ".KSH";
            }
        }
        else if (__Usual.__InexactEquals(cValue, "C"))  // Comma delimited
        {
            cExt = ".CSV";
        }
        else if (__Usual.__InexactEquals(cValue, "D"))  // Foxpro
        {
            cExt = ".DBF";
        }
        else if (__Usual.__InexactEquals(cValue, "F"))  // Fixed
        {
            cExt = ".TXT";
        }
        if (ZipCodes.Functions.GLOnPROFILE == 3)
        {
            // Under profile 3, an AUC code on TabCont1 (seven fields) or else on TabGroup (twelve
            // fields) ticks the comment box. The second tab is searched only when the first has
            // none, and nothing here ever clears the box.
            if (HasAucCode("TabCont1", 7))
            {
                oDCCommentCBX.Checked = true;
            }
            else if (HasAucCode("TabGroup", 12))
            {
                oDCCommentCBX.Checked = true;
            }
        }
        // History and append-notes are meaningful only for the delimited type. For any other code
        // they are unticked and then disabled.
        if (__Usual.__InexactEquals(cValue, "C"))
        {
            oDCHistoryCBX.Enable();
            oDCAppendNotesCBX.Enable();
        }
        else
        {
            oDCHistoryCBX.Checked = false;
            oDCAppendNotesCBX.Checked = false;
            oDCHistoryCBX.Disable();
            oDCAppendNotesCBX.Disable();
        }
        cCurrent = CoreFunctions.AllTrim((string)oDCFileNameSLE.CurrentText);
        // A blank or all-space name gets the merge or postal base plus cExt. For S this cannot
        // happen, because the S branch has just filled the field.
        if (RuntimeFunctions.Empty(cCurrent))
        {
            oDCFileNameSLE.CurrentText = IsTrue(oDCMergeCBX.Checked)
                ? cMergeFile + cExt
                : cPostalFile + cExt;
        }
        else if (__Usual.__InexactNotEquals(cValue, "S"))
        {
            // When switching modes, a name that is exactly the other mode's bare base (with no
            // extension) becomes this mode's base plus cExt. The extension step below then cuts
            // that at its dot and appends cExt again, which gives the same result.
            if (IsTrue(oDCMergeCBX.Checked) && cCurrent == cPostalFile)
            {
                cCurrent = cMergeFile + cExt;
            }
            else if (IsTrue(uspsCheckBox.Checked) && cCurrent == cMergeFile)
            {
                cCurrent = cPostalFile + cExt;
            }
            // RAt gives the 1-based position of the last dot, or 0 if there is none. Example with
            // "D": in "REPORT.CSV" the dot is at 7, so characters 1 to 6 plus ".DBF" give
            // "REPORT.DBF". "REPORT" has no dot and takes the else branch, becoming "REPORT.DBF".
            nPos = CoreFunctions.RAt(".", cCurrent);
            if (nPos > 1)
            {
                oDCFileNameSLE.CurrentText = CoreFunctions.SubStr3(cCurrent, 1, nPos - 1) + cExt;
            }
            else
            {
                // This branch also catches a dot at position 1. A field holding only ".CSV" gets
                // cExt appended after it, which is why PostInit keeps EditChange from writing a
                // bare extension.
                oDCFileNameSLE.CurrentText = CoreFunctions.RTrim((string)oDCFileNameSLE.CurrentText) + cExt;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Edit handler. Choosing a label form copies that form's sizes into the label fields, and
    /// changing the file-type text replaces the file name's extension. It works on the controls'
    /// displayed text, while ButtonClick2 works from the one-letter type code.
    /// </summary>
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oControl = __Usual.ToObject(oControlEvent != __Usual._NIL
            ? RuntimeFunctions.IVarGet(__Usual.ToObject(oControlEvent), "Control")
            : default(__Usual));
        // As in ButtonClick, the base handler runs before the lSkipEdit guard. PostInit sets
        // lSkipEdit while it assigns the default file type, so that assignment does not rename the
        // file here.
        base.EditChange(oControlEvent);
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        __Symbol controlName = (__Symbol)RuntimeFunctions.IVarGet(oControl, "NameSym");
        if (controlName == FormFieldSymbols._labelssle)
        {
            // ArrayIdx is the row of the picked form in the label table, and nothing is copied
            // when it is 0 or less.
            int nSearch = (int)oDCLabelsSLE.ArrayIdx;
            if (nSearch > 0)
            {
                short nType = (short)LabelFormValue(nSearch, 1);
                // Sizes are copied only when the form type changes. Picking another row with the
                // same type as nRLabelType keeps the current sizes, including any the user typed
                // in.
                if (nType != nRLabelType)
                {
                    oDCLHeightSLE.Buffer = LabelFormValue(nSearch, 3);   //nHe
                    oDCLWidthSLE.Buffer = LabelFormValue(nSearch, 4);    //nWi
                    oDCLSpacesSLE.Buffer = LabelFormValue(nSearch, 5);   //nSp
                    oDCLLinesSLE.Buffer = LabelFormValue(nSearch, 6);    //nLi
                    oDCLAcrossSLE.Buffer = LabelFormValue(nSearch, 7);   //nAc
                    oDCLLOffsetSLE.Buffer = LabelFormValue(nSearch, 8);  //nLo
                    oDCLTOffsetSLE.Buffer = LabelFormValue(nSearch, 9);  //nTo
                    oDCLRowsSLE.Buffer = LabelFormValue(nSearch, 10);    //nRo
                    nRLabelType = nType;
                }
            }
        }
        else if (controlName == FormFieldSymbols._filetypesle)
        {
            string cExt = CoreFunctions.Space(0);
            // Maps the file-type caption to an extension. Standard maps to .WRK here whatever the
            // mode, and any other text leaves cExt empty, which leaves the file name untouched.
            switch (CoreFunctions.RTrim((string)oDCFileTypeSLE.CurrentText))
            {
                case "Delimited (.csv)":
                    cExt = ".CSV";
                    break;
                case "Standard":
                    cExt = ".WRK";
                    break;
                case "Foxpro (.dbf)":
                    cExt = ".DBF";
                    break;
                case "Fixed-length Text (.txt)":
                    cExt = ".TXT";
                    break;
            }
            if (!RuntimeFunctions.Empty(cExt))
            {
                // At finds the first dot, not the last, and everything from it on is replaced.
                // With the Foxpro type, "A.B.CSV" becomes "A.DBF" and "REPORT" becomes
                // "REPORT.DBF".
                uint nExt = CoreFunctions.At(".", (string)oDCFileNameSLE.CurrentText);
                if (nExt != 0)
                {
                    oDCFileNameSLE.CurrentText = CoreFunctions.SubStr3((string)oDCFileNameSLE.CurrentText, 1, nExt - 1) + cExt;
                }
                else
                {
                    oDCFileNameSLE.CurrentText = CoreFunctions.RTrim((string)oDCFileNameSLE.CurrentText) + cExt;
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Applies one output mode by number. Each block below either enables its own mode's controls
    /// or unchecks that mode's box and disables them. Mode 11 is print/display with every detail
    /// box cleared and disabled, and mode 12 only spares the group-browser box. Block order
    /// matters: the last block re-enables the file type for modes 2 and 4 after the merge block's
    /// else branch has disabled it. The number is then passed on to the search tab's
    /// EnableDisableSort.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            // Mode 1 enables the print detail boxes and leaves the print/display box's tick as it
            // is, so callers check that box themselves first.
            detailCheckBox.Enable();
            oDCGreetingCBX.Enable();
            occupationCheckBox.Enable();
            notepadCheckBox.Enable();
            voteHistoryCheckBox.Enable();
            surveyCheckBox.Enable();
            oDCTotalsCBX.Enable();
            oDCLogHisCBX.Enable();
        }
        else
        {
            if (__Usual.__InexactEquals(nParAct, 11))
            {
                // Of the modes other than 1, only 11 keeps print/display checked, and it also
                // unticks every detail box. All other modes uncheck print/display and leave the
                // detail boxes' ticks untouched while disabling them.
                oDCPrintDisplayCBX.Checked = true;
                detailCheckBox.Checked = false;
                oDCGreetingCBX.Checked = false;
                occupationCheckBox.Checked = false;
                notepadCheckBox.Checked = false;
                voteHistoryCheckBox.Checked = false;
                surveyCheckBox.Checked = false;
                oDCTotalsCBX.Checked = false;
                oDCLogHisCBX.Checked = false;
            }
            else
            {
                oDCPrintDisplayCBX.Checked = false;
            }
            detailCheckBox.Disable();
            oDCGreetingCBX.Disable();
            occupationCheckBox.Disable();
            notepadCheckBox.Disable();
            voteHistoryCheckBox.Disable();
            surveyCheckBox.Disable();
            oDCTotalsCBX.Disable();
            oDCLogHisCBX.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 2))
        {
            markCheckBox.Enable();
            oDCUnmailedCBX.Enable();
            bothCheckBox.Enable();
            noDuplicateCheckBox.Enable();
            oDCEmployerCBX.Enable();
            spellCheckBox.Enable();
            oDCSpouseCBX.Enable();
            oDCFirstGreetingCBX.Enable();
            oDCCommentCBX.Enable();
            oCCPBMergeParam.Enable();
            oDCElimDupsCBX.Enable();
            oDCAddRelatedCBX.Enable();
            oDCCombHouseholdCBX.Enable();
            oDCAffilIncludeCBX.Enable();
            oDCAddFamilyCBX.Enable();
            // Merge relabels the shared file-type and file-name controls. Mode 4 relabels them
            // back for USPS output.
            oDCFileTypeSLE.Caption = "Mail Merge File Type";
            oDCFileNameFx.Buffer = "Mail Merge File Name";
            // History and append-notes are enabled only when the current type is delimited "C",
            // the same rule ButtonClick2 applies.
            if (__Usual.__InexactEquals(oDCFileTypeSLE.Value, "C"))
            {
                oDCHistoryCBX.Enable();
                oDCAppendNotesCBX.Enable();
            }
            // Merge forces the search tab's address choice to "M" and unticks its include boxes,
            // then disables most of them. Memo is handled here too, in addition to the
            // summary/memo rule at the end of ButtonClick.
            SetSearchTabControl("AddressCMB", "Value", "M");
            SetSearchTabControl("DonorInclCBX", "Checked", false);
            SetSearchTabControl("ExpdInclCBX", "Checked", false);
            SetSearchTabControl("ContactInclCBX", "Checked", false);
            SetSearchTabControl("ListInclCBX", "Checked", false);
            SetSearchTabControl("WorkerInclCBX", "Checked", false);
            SetSearchTabControl("MemoInclCBX", "Checked", false);
            SetSearchTabControl("RelatedInclCBX", "Checked", false);
            SetSearchTabControl("AffilInclCBX", "Checked", false);
            SendToSearchTabControl("DonorInclCBX", "Disable");
            SendToSearchTabControl("ContactInclCBX", "Disable");
            SendToSearchTabControl("ListInclCBX", "Disable");
            SendToSearchTabControl("WorkerInclCBX", "Disable");
            SendToSearchTabControl("MemoInclCBX", "Disable");
            SendToSearchTabControl("RelatedInclCBX", "Disable");
            SendToSearchTabControl("AffilInclCBX", "Disable");
        }
        else
        {
            // Every mode other than 2 unchecks merge and disables all merge options and the file
            // type. The search tab's include boxes are enabled again, but their earlier ticks are
            // not restored.
            oDCMergeCBX.Checked = false;
            markCheckBox.Disable();
            oDCUnmailedCBX.Disable();
            bothCheckBox.Disable();
            noDuplicateCheckBox.Disable();
            oDCEmployerCBX.Disable();
            spellCheckBox.Disable();
            oDCSpouseCBX.Disable();
            oDCFirstGreetingCBX.Disable();
            oDCCommentCBX.Disable();
            oCCPBMergeParam.Disable();
            oDCHistoryCBX.Disable();
            oDCAppendNotesCBX.Disable();
            oDCElimDupsCBX.Disable();
            oDCAddRelatedCBX.Disable();
            oDCCombHouseholdCBX.Disable();
            oDCAffilIncludeCBX.Disable();
            oDCAddFamilyCBX.Disable();
            oDCFileTypeSLE.Disable();
            SendToSearchTabControl("DonorInclCBX", "Enable");
            SendToSearchTabControl("ExpdInclCBX", "Enable");
            SendToSearchTabControl("ContactInclCBX", "Enable");
            SendToSearchTabControl("ListInclCBX", "Enable");
            SendToSearchTabControl("WorkerInclCBX", "Enable");
            SendToSearchTabControl("MemoInclCBX", "Enable");
            SendToSearchTabControl("RelatedInclCBX", "Enable");
            SendToSearchTabControl("AffilInclCBX", "Enable");
        }
        if (__Usual.__InexactEquals(nParAct, 3))
        {
            // No output has a single label of its own to enable. Any other mode unticks no output
            // and disables that label.
            oDCSearchFileFx.Enable();
        }
        else
        {
            noOutputCheckBox.Checked = false;
            oDCSearchFileFx.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 4))
        {
            // USPS enables the both-addresses box. Its file controls are handled by the shared
            // block at the end.
            bothAddressCheckBox.Enable();
            oDCFileTypeSLE.Caption = "Output File Type";
            oDCFileNameFx.Buffer = "Output File Name";
        }
        else
        {
            uspsCheckBox.Checked = false;
            bothAddressCheckBox.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 5))
        {
            // Sampling enables its size field and label. Leaving sampling unticks the box but
            // keeps the typed size, which SaveParams still stores.
            oDCSampleSizeFx.Enable();
            oDCSampleSizeSLE.Enable();
        }
        else
        {
            oDCSampleCBX.Checked = false;
            oDCSampleSizeFx.Disable();
            oDCSampleSizeSLE.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 6))
        {
            // Enable/Disable Walk List options
            oDCVoteWHistCBX.Enable();
            // The elections limit, its label and the selected-elections box are enabled only when
            // vote history is already ticked, which matches the click rule in ButtonClick.
            if (IsTrue(oDCVoteWHistCBX.Checked))
            {
                oDCMaxElectSLE.Enable();
                oDCMaxElectFx.Enable();
                oDCSelectedElectCBX.Enable();
            }
            oDCStreetBreakCBX.Enable();
            oDCPhoneNumbersCBX.Enable();
            voterIdCheckBox.Enable();
            surveyFormCheckBox.Enable();
            oDCLongFormCBX.Enable();
            oDCFontCMB.Enable();
            oDCWalkListFontFx.Enable();
        }
        else
        {
            walkListCheckBox.Checked = false;
            oDCVoteWHistCBX.Disable();
            oDCMaxElectSLE.Disable();
            oDCMaxElectFx.Disable();
            oDCSelectedElectCBX.Disable();
            oDCStreetBreakCBX.Disable();
            oDCPhoneNumbersCBX.Disable();
            voterIdCheckBox.Disable();
            surveyFormCheckBox.Disable();
            oDCLongFormCBX.Disable();
            oDCFontCMB.Disable();
            oDCWalkListFontFx.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 7))
        {
            // Labels force the same "M" address choice on the search tab as merge does, then
            // enable the picker and all eight size fields.
            SetSearchTabControl("AddressCMB", "Value", "M");
            oDCLabelsSLE.Enable();
            oDCLHeightSLE.Enable();
            oDCLWidthSLE.Enable();
            oDCLLinesSLE.Enable();
            oDCLTOffsetSLE.Enable();
            oDCLLOffsetSLE.Enable();
            oDCLAcrossSLE.Enable();
            oDCLRowsSLE.Enable();
            oDCLSpacesSLE.Enable();
        }
        else
        {
            oDCLabelsCBX.Checked = false;
            oDCLabelsSLE.Disable();
            oDCLHeightSLE.Disable();
            oDCLWidthSLE.Disable();
            oDCLLinesSLE.Disable();
            oDCLTOffsetSLE.Disable();
            oDCLLOffsetSLE.Disable();
            oDCLAcrossSLE.Disable();
            oDCLRowsSLE.Disable();
            oDCLSpacesSLE.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 8))
        {
            // Browse enables only its label here.
            oDCBrowseFx.Enable();
        }
        else
        {
            browseCheckBox.Checked = false;
            oDCBrowseFx.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 9))
        {
            // The special-output combo is enabled only when XUserAccess(30, false) passes. Either
            // way its value is set to "1", which is the value of the first pair in
            // SpecialOutputArr.
            if (ZipCodes.Functions.XUserAccess(30, false))
            {
                oDCSpecialOutputCMB.Enable();
            }
            else
            {
                oDCSpecialOutputCMB.Disable();
            }
            oDCSpecialOutputCMB.Value = "1";
        }
        else
        {
            oDCSpecialOutputCBX.Checked = false;
            // Leaving special output blanks the combo's value so that SaveParams stores an empty
            // OCMB.
            oDCSpecialOutputCMB.Value = CoreFunctions.Space(0);
            oDCSpecialOutputCMB.Disable();
        }
        if (__Usual.__InexactEquals(nParAct, 10))
        {
            // Each time map mode is chosen, Map<user number>.CSV in the temp path is proposed,
            // replacing any earlier choice. Leaving map mode blanks the field.
            oDCMapFileSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "Map" + ZipCodes.Functions.GLOcUSERNO + ".CSV";
            oDCMapFileSLE.Enable();
            oCCPBMapSelect.Enable();
        }
        else
        {
            oDCMapFileCBX.Checked = false;
            oDCMapFileSLE.Disable();
            oDCMapFileSLE.Buffer = CoreFunctions.Space(0);
            oCCPBMapSelect.Disable();
        }
        if (__Usual.__InexactNotEquals(nParAct, 12))
        {
            // The group browser has no controls of its own here, so every other mode simply
            // unchecks it.
            oDCGroupBrowserCBX.Checked = false;
        }
        // Export output controls
        if (__Usual.__InexactEquals(nParAct, 2) || __Usual.__InexactEquals(nParAct, 4))
        {
            // The file type is usable for merge and USPS. The file name and its label are enabled
            // only when XUserAccess(30, false) also passes.
            oDCFileTypeSLE.Enable();
            if (!ZipCodes.Functions.XUserAccess(30, false))
            {
                oDCFileNameFx.Disable();
                oDCFileNameSLE.Disable();
                oCCPBSelect.Disable();
            }
            else
            {
                oDCFileNameFx.Enable();
                oDCFileNameSLE.Enable();
                oCCPBSelect.Disable();
            }
        }
        else
        {
            oDCFileTypeSLE.Disable();
            oDCFileNameFx.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
        }
        // The same mode number goes to the search tab so it can adjust its sort options to match.
        RuntimeFunctions.__InternalSend(RuntimeFunctions.IVarGet(oParentWD, "TabSearch"), "EnableDisableSort", nParAct);
        return __Usual._NIL;
    }

    /// <summary>
    /// Lets the user choose the map file with a save-as dialog that offers CSV files.
    /// </summary>
    public virtual __Usual PBMapSelect(params __Usual[] args)
    {
        // The dialog is seeded with the current name after its last backslash. RAt returns 0 when
        // there is none, so the whole buffer is used. For example, "C:\X\Map7.CSV" gives
        // "Map7.CSV".
        VO.SaveAsDialog oDlg = new VO.SaveAsDialog(new __Usual((object)this),
            CoreFunctions.SubStr2((string)oDCMapFileSLE.Buffer, CoreFunctions.RAt("\\", (string)oDCMapFileSLE.Buffer) + 1));
        oDlg.SetFilter("*.CSV", "Comma-delimited files");
        oDlg.Show();
        // An empty FileName after Show, for example when the dialog is cancelled, keeps the
        // existing path. The dialog is destroyed either way.
        if (!RuntimeFunctions.Empty(oDlg.FileName))
        {
            oDCMapFileSLE.Buffer = oDlg.FileName;
        }
        oDlg.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Opens the merge-parameter dialog and hands it the sort combo itself, so the dialog works on
    /// the same control this tab saves under SORT.
    /// </summary>
    public virtual __Usual PBMergeParam(params __Usual[] args)
    {
        MergeParamDiag oDialog = new MergeParamDiag(new __Usual((object)this));
        oDialog.SortCMB = new __Usual((object)oDCSortCMB);
        oDialog.Show();
        return __Usual._NIL;
    }

    /// <summary>
    /// Lets the user choose the output file with a save-as dialog. The extension comes from the
    /// current type code, and the starting point depends on whether the current name lies under a
    /// \DATA\ folder.
    /// </summary>
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        VO.SaveAsDialog oDlg;
        string cExt = "";
        if (__Usual.__InexactEquals(oDCFileTypeSLE.Value, "S"))
        {
            cExt = "WRK";
        }
        else if (__Usual.__InexactEquals(oDCFileTypeSLE.Value, "C"))
        {
            cExt = "CSV";
        }
        else if (__Usual.__InexactEquals(oDCFileTypeSLE.Value, "D"))
        {
            cExt = "DBF";
        }
        else if (__Usual.__InexactEquals(oDCFileTypeSLE.Value, "F"))
        {
            cExt = "TXT";
        }
        // Instr tests whether "\DATA\" occurs in the upper-cased name. If it does not, the dialog
        // starts in the temp path with a pattern such as "*.CSV"; if it does, the trimmed current
        // name is offered. An unrecognised type code leaves cExt empty, so the pattern is "*.".
        oDlg = new VO.SaveAsDialog(new __Usual((object)this),
            !CoreFunctions.Instr("\\DATA\\", CoreFunctions.Upper((string)oDCFileNameSLE.Buffer))
                ? ZipCodes.Functions.GLOcTEMPPATH + "*." + cExt
                : CoreFunctions.Trim((string)oDCFileNameSLE.Buffer));
        oDlg.Show();
        if (!RuntimeFunctions.Empty(oDlg.FileName))
        {
            oDCFileNameSLE.Buffer = oDlg.FileName;
        }
        oDlg.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the tab's starting state once its controls exist. Options needing XUserAccess(30,
    /// false) are locked first, then fixed defaults and the operator's stored preferences are
    /// loaded. Mode 1 is applied, and the help text of the edit fields is pointed at the parent's
    /// help label.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        // Without that access, special output, the map file and USPS cannot be switched on from
        // this tab.
        if (!ZipCodes.Functions.XUserAccess(30, false))
        {
            oDCSpecialOutputCBX.Disable();
            oDCSpecialOutputCMB.Disable();
            oDCMapFileCBX.Disable();
            oDCMapFileSLE.Disable();
            oCCPBMapSelect.Disable();
            uspsCheckBox.Disable();
        }
        // These ticks are set before EnableDisableControls(1), which enables the detail boxes and
        // keeps print/display checked, so the tab opens in print/display mode with detail and
        // no-duplicates ticked.
        oDCPrintDisplayCBX.Checked = true;
        detailCheckBox.Checked = true;
        noDuplicateCheckBox.Checked = true;
        // The default type is set, not typed: its EditChange would give the still empty file name
        // the bare extension (".CSV"), which ButtonClick2 later takes for a name typed.
        lSkipEdit = true;
        oDCFileTypeSLE.Value = "C";
        lSkipEdit = false;
        // The sample size starts at 0 and the sort combo at "A".
        oDCSampleSizeSLE.Buffer = 0;
        oDCSortCMB.Value = "A";
        // Moves the operator table to this user's record, so that each FIELDGET below reads this
        // user's f43params field.
        ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
        // Characters 1 to 3 of f43params set eliminate-duplicates, add-related and
        // combine-household. Each box is ticked when its character is found in "YX", so "Y" or "X"
        // ticks it and anything else leaves it clear.
        oDCElimDupsCBX.Checked = CoreFunctions.Instr(CoreFunctions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 1, 1), "YX");
        oDCAddRelatedCBX.Checked = CoreFunctions.Instr(CoreFunctions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 2, 1), "YX");
        oDCCombHouseholdCBX.Checked = CoreFunctions.Instr(CoreFunctions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 3, 1), "YX");
        // Character 4 is the font code. A blank character gives an empty value, and the combo
        // falls back to "A".
        oDCFontCMB.Value = CoreFunctions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 4, 1);
        if (RuntimeFunctions.Empty(oDCFontCMB.Value))
        {
            oDCFontCMB.Value = "A";
        }
        // Characters 5 and 6 are read as a number, so "12" gives 12. Blanks or other non-numeric
        // text give 0, and a 0 result falls back to 24.
        oDCMaxElectSLE.Buffer = RuntimeFunctions.Val(CoreFunctions.SubStr3((string)ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 5, 2));
        if (__Usual.__InexactEquals(oDCMaxElectSLE.Buffer, 0))
        {
            oDCMaxElectSLE.Buffer = 24;
        }
        // Display and Enable/disable controls on "Output Option" tab
        EnableDisableControls(1);
        // Each edit field, combo and the file type get the parent window's FxHelp control as
        // ParentFx, so all of them share the one help label.
        oDCLabelsSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLHeightSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLWidthSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLLinesSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLTOffsetSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLLOffsetSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLAcrossSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLRowsSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCLSpacesSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCFileNameSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCMapFileSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCSampleSizeSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCSortCMB.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCMaxElectSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCFontCMB.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        oDCFileTypeSLE.ParentFx = RuntimeFunctions.IVarGet(oParentWD, "FxHelp");
        return __Usual._NIL;
    }

    /// <summary>
    /// Returns the special-output choices as caption and value pairs, with values "1" to "4".
    /// </summary>
    public virtual __Usual SpecialOutputArr(params __Usual[] args)
    {
        return new __Array(new __Usual[] {
            new __Array(new __Usual[] { "1. Receipt Summary + List Codes", "1" }),
            new __Array(new __Usual[] { "2. Details, Recpt  Summary + Codes", "2" }),
            new __Array(new __Usual[] { "3. Receipt Summary w/ Districts", "3" }),
            new __Array(new __Usual[] { "4. Codes in columns", "4" })
        });
    }

    /// <summary>
    /// Restores the tab from a string written by SaveParams. It sets each control's tick, text or
    /// value directly and does not call EnableDisableControls. The mode-dependent enabled and
    /// disabled states therefore stay as they were before the call.
    /// </summary>
    public virtual __Usual FillParams(string cFieldStr)
    {
        string cValue;
        string cCase;
        // Counts BOTH keys: the first one found belongs to bothAddressCheckBox, and the second and
        // any later ones go to bothCheckBox. A string with a single BOTH sets only the address
        // box.
        bool lBothSeen = false;
        if (!ZipCodes.Functions.XUserAccess(30, false))
        {
            oDCSpecialOutputCBX.Disable();
            oDCSpecialOutputCMB.Disable();
            oDCMapFileCBX.Disable();
            oDCMapFileSLE.Disable();
            oCCPBMapSelect.Disable();
        }
        // XSearchLn2Arr turns the string into an array, and each element is handled on its own.
        // Keys not listed below are skipped, so apart from BOTH, the order of elements only
        // matters when a key repeats, in which case the last one wins.
        __Array aSA = (__Array)XSearchLn2Arr(cFieldStr);
        int nCount = (int)RuntimeFunctions.ALen(aSA);
        for (int nIndex = 1; nIndex <= nCount; nIndex++)
        {
            // Elements are read by position: characters 2 to 5 hold the key, and everything from
            // character 7 on, right-trimmed, is the value. Characters 1 and 6 are not read.
            cCase = CoreFunctions.SubStr3((string)aSA[nIndex - 1], 2, 4);
            cValue = CoreFunctions.RTrim(CoreFunctions.SubStr2((string)aSA[nIndex - 1], 7));
            switch (cCase)
            {
                case "BROW":
                    // A box is ticked only for exactly "Y". "N", a blank value or any other text
                    // clears it.
                    browseCheckBox.Checked = (cValue == "Y");
                    break;
                case "GRPB":
                    oDCGroupBrowserCBX.Checked = (cValue == "Y");
                    break;
                case "PRND":
                    oDCPrintDisplayCBX.Checked = (cValue == "Y");
                    break;
                case "DETL":
                    detailCheckBox.Checked = (cValue == "Y");
                    break;
                case "GREE":
                    oDCGreetingCBX.Checked = (cValue == "Y");
                    break;
                case "OCCU":
                    occupationCheckBox.Checked = (cValue == "Y");
                    break;
                case "NOTE":
                    notepadCheckBox.Checked = (cValue == "Y");
                    break;
                case "VOTH":
                    voteHistoryCheckBox.Checked = (cValue == "Y");
                    break;
                case "SURV":
                    surveyCheckBox.Checked = (cValue == "Y");
                    break;
                case "TOTL":
                    oDCTotalsCBX.Checked = (cValue == "Y");
                    break;
                case "LOGH":
                    oDCLogHisCBX.Checked = (cValue == "Y");
                    break;
                case "SMPL":
                    oDCSampleCBX.Checked = (cValue == "Y");
                    break;
                case "SMPS":
                    // Numeric values go through Val, so text that is not a number becomes 0.
                    oDCSampleSizeSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "USPS":
                    uspsCheckBox.Checked = (cValue == "Y");
                    break;
                case "BOTH":
                    // This key is saved twice: first for the postal box, then for the merge box.
                    if (lBothSeen)
                    {
                        bothCheckBox.Checked = (cValue == "Y");
                    }
                    else
                    {
                        bothAddressCheckBox.Checked = (cValue == "Y");
                    }
                    lBothSeen = true;
                    break;
                case "MERG":
                    oDCMergeCBX.Checked = (cValue == "Y");
                    break;
                case "MARK":
                    markCheckBox.Checked = (cValue == "Y");
                    break;
                case "UNML":
                    oDCUnmailedCBX.Checked = (cValue == "Y");
                    break;
                case "NDUP":
                    noDuplicateCheckBox.Checked = (cValue == "Y");
                    break;
                case "SPEL":
                    spellCheckBox.Checked = (cValue == "Y");
                    break;
                case "SPOU":
                    oDCSpouseCBX.Checked = (cValue == "Y");
                    break;
                case "FGRE":
                    oDCFirstGreetingCBX.Checked = (cValue == "Y");
                    break;
                case "COMN":
                    oDCCommentCBX.Checked = (cValue == "Y");
                    break;
                case "HIST":
                    oDCHistoryCBX.Checked = (cValue == "Y");
                    break;
                case "EDUP":
                    oDCElimDupsCBX.Checked = (cValue == "Y");
                    break;
                case "RELA":
                    oDCAddRelatedCBX.Checked = (cValue == "Y");
                    break;
                case "CMBH":
                    oDCCombHouseholdCBX.Checked = (cValue == "Y");
                    break;
                case "AFFL":
                    oDCAffilIncludeCBX.Checked = (cValue == "Y");
                    break;
                case "FAML":
                    oDCAddFamilyCBX.Checked = (cValue == "Y");
                    break;
                case "FTYP":
                    // The file type, font, special-output choice and sort are assigned as text.
                    // Assigning the file type can raise EditChange, which may rename the file
                    // unless FILE, read later, overwrites it.
                    oDCFileTypeSLE.Value = cValue;
                    break;
                case "LBLX":
                    oDCLabelsCBX.Checked = (cValue == "Y");
                    break;
                case "LBLS":
                    // The label form goes into the picker's Buffer. The sizes come from their own
                    // keys, not from the table, so saved hand-typed sizes survive.
                    oDCLabelsSLE.Buffer = cValue;
                    break;
                case "LHEI":
                    oDCLHeightSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LWID":
                    oDCLWidthSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LTOP":
                    oDCLTOffsetSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LLFT":
                    oDCLLOffsetSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LACR":
                    oDCLAcrossSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LROW":
                    oDCLRowsSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LSPC":
                    oDCLSpacesSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "LLIN":
                    oDCLLinesSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "NOUT":
                    noOutputCheckBox.Checked = (cValue == "Y");
                    break;
                case "PRNO":
                    oDCPrintOnlyCBX.Checked = (cValue == "Y");
                    break;
                case "WALK":
                    walkListCheckBox.Checked = (cValue == "Y");
                    break;
                case "VOTW":
                    oDCVoteWHistCBX.Checked = (cValue == "Y");
                    break;
                case "VELS":
                    oDCSelectedElectCBX.Checked = (cValue == "Y");
                    break;
                case "MAXE":
                    oDCMaxElectSLE.Buffer = RuntimeFunctions.Val(cValue);
                    break;
                case "STRS":
                    oDCStreetBreakCBX.Checked = (cValue == "Y");
                    break;
                case "PHIN":
                    oDCPhoneNumbersCBX.Checked = (cValue == "Y");
                    break;
                case "VOTR":
                    voterIdCheckBox.Checked = (cValue == "Y");
                    break;
                case "SVFM":
                    surveyFormCheckBox.Checked = (cValue == "Y");
                    break;
                case "LNGF":
                    oDCLongFormCBX.Checked = (cValue == "Y");
                    break;
                case "FONT":
                    oDCFontCMB.Value = cValue;
                    break;
                case "SPOP":
                    oDCSpecialOutputCBX.Checked = (cValue == "Y");
                    break;
                case "OCMB":
                    oDCSpecialOutputCMB.Value = cValue;
                    break;
                case "FILE":
                    oDCFileNameSLE.Buffer = cValue;
                    break;
                case "SORT":
                    oDCSortCMB.Value = cValue;
                    break;
                case "MAPX":
                    oDCMapFileCBX.Checked = (cValue == "Y");
                    break;
                case "MAPF":
                    oDCMapFileSLE.Buffer = cValue;
                    break;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// SaveVars gets the key, the value wrapped in a one-element array, and the string so far in
    /// the third slot. This method returns whatever that slot holds after the call, which is how
    /// each key's text is carried into the next call.
    /// </summary>
    private string SaveParam(string cKey, __Usual uValue, string cString)
    {
        __Usual[] aArgs = new __Usual[] { cKey, new __Array(new __Usual[] { uValue }), ((__Usual)(cString)) };
        SaveVars(aArgs);
        return (string)aArgs[2];
    }

    /// <summary>
    /// Builds the string that FillParams reads, with one SaveParam call per option, each fed the
    /// result of the previous one and starting from an empty string. Every key written here has a
    /// case in FillParams. Checkboxes pass Checked, number fields their Buffer, and combos and the
    /// file type their Value. The label form, file name and map file pass their CurrentText.
    /// </summary>
    public virtual __Usual SaveParams(params __Usual[] args)
    {
        string cString = CoreFunctions.Space(0);
        cString = SaveParam("BROW", browseCheckBox.Checked, cString);
        cString = SaveParam("GRPB", oDCGroupBrowserCBX.Checked, cString);
        cString = SaveParam("PRND", oDCPrintDisplayCBX.Checked, cString);
        cString = SaveParam("DETL", detailCheckBox.Checked, cString);
        cString = SaveParam("GREE", oDCGreetingCBX.Checked, cString);
        cString = SaveParam("OCCU", occupationCheckBox.Checked, cString);
        cString = SaveParam("NOTE", notepadCheckBox.Checked, cString);
        cString = SaveParam("VOTH", voteHistoryCheckBox.Checked, cString);
        cString = SaveParam("SURV", surveyCheckBox.Checked, cString);
        cString = SaveParam("TOTL", oDCTotalsCBX.Checked, cString);
        cString = SaveParam("LOGH", oDCLogHisCBX.Checked, cString);
        cString = SaveParam("SMPL", oDCSampleCBX.Checked, cString);
        cString = SaveParam("SMPS", oDCSampleSizeSLE.Buffer, cString);
        cString = SaveParam("USPS", uspsCheckBox.Checked, cString);
        // BOTH is written here for bothAddressCheckBox and again after UNML for bothCheckBox.
        // FillParams tells the two apart only by this order, so these calls must keep their
        // places.
        cString = SaveParam("BOTH", bothAddressCheckBox.Checked, cString);
        cString = SaveParam("MERG", oDCMergeCBX.Checked, cString);
        cString = SaveParam("MARK", markCheckBox.Checked, cString);
        cString = SaveParam("UNML", oDCUnmailedCBX.Checked, cString);
        cString = SaveParam("BOTH", bothCheckBox.Checked, cString);
        cString = SaveParam("NDUP", noDuplicateCheckBox.Checked, cString);
        cString = SaveParam("SPEL", spellCheckBox.Checked, cString);
        cString = SaveParam("SPOU", oDCSpouseCBX.Checked, cString);
        cString = SaveParam("FGRE", oDCFirstGreetingCBX.Checked, cString);
        cString = SaveParam("COMN", oDCCommentCBX.Checked, cString);
        cString = SaveParam("HIST", oDCHistoryCBX.Checked, cString);
        cString = SaveParam("EDUP", oDCElimDupsCBX.Checked, cString);
        cString = SaveParam("RELA", oDCAddRelatedCBX.Checked, cString);
        cString = SaveParam("CMBH", oDCCombHouseholdCBX.Checked, cString);
        cString = SaveParam("AFFL", oDCAffilIncludeCBX.Checked, cString);
        cString = SaveParam("FAML", oDCAddFamilyCBX.Checked, cString);
        // The type is stored as its one-letter code (S, C, D or F), which FillParams assigns back
        // to Value.
        cString = SaveParam("FTYP", oDCFileTypeSLE.Value, cString);
        cString = SaveParam("LBLX", oDCLabelsCBX.Checked, cString);
        cString = SaveParam("LBLS", oDCLabelsSLE.CurrentText, cString);
        cString = SaveParam("LHEI", oDCLHeightSLE.Buffer, cString);
        cString = SaveParam("LWID", oDCLWidthSLE.Buffer, cString);
        cString = SaveParam("LTOP", oDCLTOffsetSLE.Buffer, cString);
        cString = SaveParam("LLFT", oDCLLOffsetSLE.Buffer, cString);
        cString = SaveParam("LACR", oDCLAcrossSLE.Buffer, cString);
        cString = SaveParam("LROW", oDCLRowsSLE.Buffer, cString);
        cString = SaveParam("LSPC", oDCLSpacesSLE.Buffer, cString);
        cString = SaveParam("LLIN", oDCLLinesSLE.Buffer, cString);
        cString = SaveParam("NOUT", noOutputCheckBox.Checked, cString);
        cString = SaveParam("PRNO", oDCPrintOnlyCBX.Checked, cString);
        cString = SaveParam("WALK", walkListCheckBox.Checked, cString);
        cString = SaveParam("VOTW", oDCVoteWHistCBX.Checked, cString);
        cString = SaveParam("VELS", oDCSelectedElectCBX.Checked, cString);
        cString = SaveParam("MAXE", oDCMaxElectSLE.Buffer, cString);
        cString = SaveParam("STRS", oDCStreetBreakCBX.Checked, cString);
        cString = SaveParam("PHIN", oDCPhoneNumbersCBX.Checked, cString);
        cString = SaveParam("VOTR", voterIdCheckBox.Checked, cString);
        cString = SaveParam("SVFM", surveyFormCheckBox.Checked, cString);
        cString = SaveParam("LNGF", oDCLongFormCBX.Checked, cString);
        cString = SaveParam("FONT", oDCFontCMB.Value, cString);
        cString = SaveParam("SPOP", oDCSpecialOutputCBX.Checked, cString);
        cString = SaveParam("OCMB", oDCSpecialOutputCMB.Value, cString);
        // The file name is saved as displayed, with the extension that ButtonClick2 or EditChange
        // last set.
        cString = SaveParam("FILE", oDCFileNameSLE.CurrentText, cString);
        cString = SaveParam("SORT", oDCSortCMB.Value, cString);
        cString = SaveParam("MAPX", oDCMapFileCBX.Checked, cString);
        cString = SaveParam("MAPF", oDCMapFileSLE.CurrentText, cString);
        // The finished string holds every option key in the order above, ready for FillParams.
        return cString;
    }
}
