/*
 * Drives a dialog that configures and produces a walk list from the merge work file GLOoIVLETWRK.
 * XPreShow fills the file details and reads the saved font and max-elections defaults from the
 * operator record's f43params text. ButtonClick keeps the dependent checkboxes in step.
 * PrintDisplay separates addresses if needed, sorts the file, writes the chosen settings back into
 * f43params, then builds a MergeWalkListPrint and runs it. EnableDisableControls locks the form
 * for the run and afterwards restores it, working out each dependent control's state again from
 * the checkboxes.
 */
using XSharp;
using XSharp.Internal;
using ZipCodes;
using FP2DFM;
using static ZipCodes.Functions;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

public partial class MergeWalkListWin : XDataWindow
{
    protected XTextSLE oDCCaptionSLE;
    protected XCheckBox oDCVoteWHistCBX;
    protected XNumberSLE oDCMaxElectSLE;
    protected XCheckBox oDCStreetBreakCBX;
    protected XCheckBox oDCEvenOddCBX;
    protected XCheckBox VoterIdCheck;
    protected VO.CheckBox oDCLongFormCBX;
    protected XComboBox oDCFontCMB;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCPrintBar;
    protected XFixedText HelpText;
    protected XFixedText oDCCurrentFx;
    protected XFixedText oDCFxCurrent;
    protected XFixedText oDCCreatedFx;
    protected XFixedText oDCFxCreated;
    protected XFixedText oDCSortFx;
    protected XFixedText oDCFxSort;
    protected XFixedText oDCRecordsFX;
    protected XFixedText oDCFxRecords;
    protected VO.FixedText oDCWalkListFontFx;
    protected VO.FixedText oDCMaxElectFx;
    protected VO.FixedText oDCCaptionFx;
    /// <summary>
    /// MASTER table opened in FILE order by each PrintDisplay run and handed to the print object;
    /// any earlier instance is closed before it is reopened.
    /// </summary>
    private XUseFile oIvMaster;

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object controlEvent = __Usual.ToObject(oControlEvent);
        // The clicked control is read from the event's Control ivar; it stays null when no event
        // object was passed.
        VO.Control oControl = controlEvent == null ? null : (VO.Control)__Usual.ToObject(RtFunctions.IVarGet(controlEvent, "Control"));

        // Base click handling runs first, and the dependent-control logic below only runs when
        // SkipEdit is false.
        base.ButtonClick(oControlEvent);

        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._votewhistcbx)
            {
                // The max-elections entry and its label are usable only while voting history is
                // checked.
                if (__Usual.__InexactEquals(oDCVoteWHistCBX.Checked, true))
                {
                    oDCMaxElectSLE.Enable();
                    oDCMaxElectFx.Enable();
                }
                else
                {
                    oDCMaxElectSLE.Disable();
                    oDCMaxElectFx.Disable();
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._longformcbx)
            {
                // Checking long form forces both street and even/odd breaks on.
                if (__Usual.__InexactEquals(oDCLongFormCBX.Checked, true))
                {
                    oDCStreetBreakCBX.Checked = true;
                    oDCEvenOddCBX.Checked = true;
                }
                else if (__Usual.__InexactEquals(oDCVoteWHistCBX.Checked, false))
                {
                    oDCStreetBreakCBX.Checked = false;
                    oDCEvenOddCBX.Checked = false;
                    oDCEvenOddCBX.Disable();
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._streetbreakcbx)
            {
                // Even/odd break is only meaningful alongside street break, so its enabled state
                // follows that checkbox.
                if (__Usual.__InexactEquals(oDCStreetBreakCBX.Checked, true))
                {
                    oDCEvenOddCBX.Enable();
                }
                else
                {
                    oDCEvenOddCBX.Disable();
                }
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // A value of 0 locks the form for printing; any other value unlocks it.
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            //Disable entire window
            oDCVoteWHistCBX.Disable();
            oDCMaxElectSLE.Disable();
            oDCMaxElectFx.Disable();
            oDCStreetBreakCBX.Disable();
            oDCEvenOddCBX.Disable();
            oDCLongFormCBX.Disable();
            VoterIdCheck.Disable();
            oDCFontCMB.Disable();
            oDCWalkListFontFx.Disable();
            // The progress bar is visible only while the form is locked.
            oDCPrintBar.Show();
            oCCPBDisplay.Disable();
        }
        else
        {
            //Enable entire window
            oDCVoteWHistCBX.Enable();

            if (__Usual.__InexactEquals(oDCVoteWHistCBX.Checked, true))
            {
                oDCMaxElectSLE.Enable();
                oDCMaxElectFx.Enable();
            }
            else
            {
                oDCMaxElectSLE.Disable();
                oDCMaxElectFx.Disable();
            }

            oDCStreetBreakCBX.Enable();

            // Even/odd is not disabled here when street break is off, so after a lock pass it
            // stays disabled in that case.
            if (__Usual.__InexactEquals(oDCStreetBreakCBX.Checked, true))
            {
                oDCEvenOddCBX.Enable();
            }

            oDCLongFormCBX.Enable();
            VoterIdCheck.Enable();
            oDCFontCMB.Enable();
            oDCWalkListFontFx.Enable();
            oDCPrintBar.Hide();
            oCCPBDisplay.Enable();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cFonting = "";
        __Array aSepAddr;
        bool needsSeparation = false;
        // Report number 404 is handed to both print objects created below.
        nReportNo = 404;
        lStartPrn = true;
        this.EnableDisableControls(0);
        HelpText.Buffer = "Checking Merge File";
        GLOoIVLETWRK.GoTop();
        // Scans until the first record whose address1 has anything in positions 7–8; a non-blank
        // there is taken to mean the file still needs separating.
        while (!(bool)GLOoIVLETWRK.EoF)
        {
            if (!RtFunctions.Empty(CoreFunctions.SubStr3((string)GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address1), 7, 2)))
            {
                needsSeparation = true;
                break;
            }
            GLOoIVLETWRK.Skip(1);
        }
        if (needsSeparation)
        {
            HelpText.Buffer = "Separating the addresses";
            GLOoIVLETWRK.GoTop();
            while (!(bool)GLOoIVLETWRK.EoF)
            {
                // SepAddr splits the two address lines into an array whose elements 0–6 are placed
                // into fixed layouts below.
                aSepAddr = SepAddr((string)GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address1), (string)GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address2));
                // Address1 becomes element 0, two spaces, then element 3, all upper-cased.
                GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address1, CoreFunctions.Upper((string)(aSepAddr[0] + CoreFunctions.Space(2) + aSepAddr[3])));
                // Address2 is built in fixed columns: element 2 padded to 6, element 4 padded to
                // 5, element 5 as is, element 6 padded to 17, then element 1; for example element
                // 2 "N" takes "N     ".
                GLOoIVLETWRK.FIELDPUT(FormFieldSymbols._address2, CoreFunctions.Upper((string)(RtFunctions.PadR(aSepAddr[2], 6, " ") + RtFunctions.PadR(aSepAddr[4], 5, " ") + aSepAddr[5] + RtFunctions.PadR(aSepAddr[6], 17, " ") + aSepAddr[1])));
                GLOoIVLETWRK.Skip(1);
            }
        }
        else
        {
            // The message is informational only; sorting and printing still go ahead.
            MsgBox("This file appears to be already address-separated", "No need to separate");
        }

        // Sorts the work file on key "K", the same index name later passed to the print object as
        // SIndex.
        XMergeFileSort("K", HelpText, (VO.FileSpec)__Usual.ToObject(GLOoIVLETWRK.FileSpec));

        oIvMaster?.Close();
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        oIvMaster.SetOrder("FILE");

        oPrintWindow = new MergeWalkListPrint(new __Usual(this), "Walk_List_" + CoreFunctions.RTrim(RtFunctions.StrTran(oDCCaptionSLE.Buffer, CoreFunctions.Space(1), "_")), sOutDevice, nReportNo, 1);

        GLOoIVOPERID.GoTo(GLOnUSERRECN);
        // f43params keeps characters 1–3 and everything from 7 on; character 4 becomes the font
        // code and 5–6 the max elections as a two-wide number. For example, font "A" with max 24
        // turns "XYZB12…" into "XYZA24…", the same positions XPreShow reads back.
        cFonting = CoreFunctions.SubStr3((string)GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 1, 3);
        cFonting = (string)(cFonting + oDCFontCMB.Value + RtFunctions.Str2(oDCMaxElectSLE.Buffer, 2));
        cFonting = cFonting + CoreFunctions.SubStr2((string)GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 7);

        // The record is locked for the write and committed as it is unlocked.
        GLOoIVOPERID.RecLock();
        GLOoIVOPERID.FIELDPUT(FormFieldSymbols._f43params, cFonting);
        GLOoIVOPERID.RecUnLockCommit();

        HelpText.Buffer = "Generating Walk List";

        lStartPrn = true;
        // Output always goes to the display device for this run.
        sOutDevice = FormFieldSymbols._display;

        oPrintWindow = new MergeWalkListPrint(new __Usual(this), "WalkList", sOutDevice, nReportNo);

        if ((bool)RtFunctions.Send(new __Usual(oPrintWindow), "IsValid"))
        {
            // The work file, master table, help text and progress bar are passed in so the print
            // object can read records and report progress on this form.
            RtFunctions.Send(new __Usual(oPrintWindow), "InitValues", new __Usual(GLOoIVLETWRK), "L", new __Usual(oIvMaster), new __Usual(HelpText), new __Usual(oDCPrintBar));

            RtFunctions.IVarPut(oPrintWindow, "Title", CoreFunctions.RTrim((string)oDCCaptionSLE.Buffer));
            RtFunctions.IVarPut(oPrintWindow, "VoteWHist", oDCVoteWHistCBX.Checked);
            RtFunctions.IVarPut(oPrintWindow, "StreetBreak", oDCStreetBreakCBX.Checked);
            RtFunctions.IVarPut(oPrintWindow, "EvenOddBreak", oDCEvenOddCBX.Checked);
            RtFunctions.IVarPut(oPrintWindow, "VoterID", VoterIdCheck.Checked);
            RtFunctions.IVarPut(oPrintWindow, "LongForm", oDCLongFormCBX.Checked);
            // Municipality, ward and precinct are set to empty strings.
            RtFunctions.IVarPut(oPrintWindow, "MunTwp", CoreFunctions.Space(0));
            RtFunctions.IVarPut(oPrintWindow, "Ward", CoreFunctions.Space(0));
            RtFunctions.IVarPut(oPrintWindow, "Precinct", CoreFunctions.Space(0));
            RtFunctions.IVarPut(oPrintWindow, "SIndex", "K");
            // Font code "A" maps to font number 32; any other code maps to 21.
            RtFunctions.IVarPut(oPrintWindow, "FontNum", __Usual.__InexactEquals(oDCFontCMB.Value, "A") ? 32 : 21);
            RtFunctions.IVarPut(oPrintWindow, "ElectMax", oDCMaxElectSLE.Buffer);

            // Printing runs to completion before the print object is destroyed.
            RtFunctions.Send(new __Usual(oPrintWindow), "StartPrinting", true);

            RtFunctions.Send(new __Usual(oPrintWindow), "Destroy");
        }
        else
        {
            XNotValidPrinterObject((string)this.Caption);
        }

        // The form is unlocked and lStartPrn cleared on both the valid and invalid printer paths.
        this.EnableDisableControls(1);
        lStartPrn = false;
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        if (GLOoIVLETWRK == null)
        {
            // Opens IVLET000 only when no work file has been opened yet, so an already open merge
            // file is reused.
            GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
        }
        VO.FileSpec oFS = (VO.FileSpec)__Usual.ToObject(GLOoIVLETWRK.FileSpec);
        oDCFxCurrent.Buffer = oFS.FullPath;
        // Shows the file's last-change date and time, followed by its record count as a 7-wide
        // string.
        oDCFxCreated.Buffer = RtFunctions.DToC(oFS.DateChanged) + " at " + oFS.TimeChanged;
        oDCFxRecords.Buffer = RtFunctions.Str2(GLOoIVLETWRK.RecCount, 7);
        oDCFxSort.Buffer = GLOcLETORDER;

        GLOoIVOPERID.GoTo(GLOnUSERRECN);

        // Font code is character 4 of f43params; a blank falls back to "A".
        oDCFontCMB.Value = CoreFunctions.SubStr3((string)GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 4, 1);

        if (RtFunctions.Empty(oDCFontCMB.Value))
        {
            oDCFontCMB.Value = "A";
        }

        // Max elections comes from characters 5–6; a blank or zero value parses as 0 and falls
        // back to 24.
        oDCMaxElectSLE.Buffer = RtFunctions.Val(CoreFunctions.SubStr3((string)GLOoIVOPERID.FIELDGET(FormFieldSymbols._f43params), 5, 2));

        if (__Usual.__InexactEquals(oDCMaxElectSLE.Buffer, 0))
        {
            oDCMaxElectSLE.Buffer = 24;
        }

        oDCCaptionSLE.Buffer = "Walk List";

        // For a branch name that passes this Instr test, long form and both breaks start checked.
        if (CoreFunctions.Instr("EXAMPLE BRANCH", CoreFunctions.Upper(XBranchName())))
        {
            oDCLongFormCBX.Checked = true;
            oDCStreetBreakCBX.Checked = true;
            oDCEvenOddCBX.Checked = true;
        }

        // Unlocking here also sets the max-elections and even/odd enabled states from the checkbox
        // values just loaded.
        EnableDisableControls(1);

        return true;
    }
}
