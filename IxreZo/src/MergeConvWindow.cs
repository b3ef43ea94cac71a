/*
 * Exports the shared letter work file into a merge file of a chosen format, or only sorts it.
 * XPreShow opens the work file if the global is still empty, fills the info labels from its
 * FileSpec and sets the default format and sort. A click on a format radio button goes through
 * ButtonClick, which turns the control into a one-letter code for ButtonClick2, and ButtonClick2
 * rewrites the file name's extension. PBStart checks the input, sorts the file through
 * XMergeFileSort, sizes the progress bar to the record count and calls XMergeOut for formats 2, 3
 * and 4. EnableDisableControls locks the window while this runs and unlocks it afterwards, and
 * PrintDisplay hands cFullPath to a MergeStruPrint window.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using XSharp.VO;
using VO;

public partial class MergeConvWindow : XDataWindow
{
    // Fields
    protected RadioButtonGroup oDCFormatRBG;

    protected XRadioButton oCCDelimitedRB;

    protected XRadioButton oCCFixedRB;

    protected XRadioButton oCCFoxProRB;

    protected XRadioButton oCCSortOnlyRB;

    protected XTextSLE oDCFileNameSLE;

    protected XPushButton oCCPBSelect;

    protected CheckBox oDCAppendNotesCBX;

    protected XPushButton oCCPBDisplay;

    protected XPushButton oCCPBStart;

    protected XPushButton oCCPBCancelAbort;

    protected XProgressBar oDCPrintBar;

    protected XFixedText oDCFxHelp;

    protected XFixedText oDCCurrentFx;

    protected XFixedText oDCFxCurrent;

    protected XFixedText oDCCreatedFx;

    protected XFixedText oDCFxCreated;

    protected XFixedText oDCSortFx;

    protected XFixedText oDCFxSort;

    protected XFixedText oDCRecordsFX;

    protected XFixedText oDCFxRecords;

    protected GroupBox oDCFileNameGB;

    protected XCheckBox oDCSpecialGB;

    protected GroupBox oDCSortGB;

    protected XComboBox oDCSortCMB;

    /// <summary>
    /// Set in XPreShow from the work file's FileSpec and passed to XMergeFileSort in PBStart.
    /// </summary>
    protected FileSpec oFileSpec;

    /// <summary>
    /// The path that PrintDisplay passes to the print window through InitValues.
    /// </summary>
    protected string cFullPath;

    // Methods
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick([CompilerGenerated] params __Usual[] arg)
    {
        Control oCtrl;
        // The event is the first argument, or NIL when no argument was passed.
        __Usual oEvent = (arg != null && arg.Length >= 1) ? arg[0] : __Usual._NIL;
        if (__Usual.ToObject(oEvent) == null)
        {
            oCtrl = null;
        }
        else
        {
            // Reads the event's Control property by late-bound access, so the event object needs a
            // property with that name.
            oCtrl = (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "Control"));
        }
        // The base handler runs before SkipEdit is tested, so it sees every click, including the
        // ones this method then ignores.
        base.ButtonClick(new __Usual[1] { oEvent });
        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }
        // Only the five format radio buttons are handled here. Clicks on any other control return
        // NIL with no further action.
        if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._sortonlyrb || (__Symbol)oCtrl.NameSym == FormFieldSymbols._wordperfectrb || (__Symbol)oCtrl.NameSym == FormFieldSymbols._delimitedrb || (__Symbol)oCtrl.NameSym == FormFieldSymbols._fixedrb || (__Symbol)oCtrl.NameSym == FormFieldSymbols._foxprorb)
        {
            ((Control)oCCPBDisplay).Disable();
            // Display is disabled first because no output exists yet for the newly chosen format.
            // Codes: WordPerfect W, sort-only S, delimited C, FoxPro D, fixed F.
            if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._wordperfectrb)
            {
                ButtonClick2(new __Usual[1] { "W" });
            }
            else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._sortonlyrb)
            {
                ButtonClick2(new __Usual[1] { "S" });
            }
            else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._delimitedrb)
            {
                ButtonClick2(new __Usual[1] { "C" });
            }
            else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._foxprorb)
            {
                ButtonClick2(new __Usual[1] { "D" });
            }
            else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._fixedrb)
            {
                ButtonClick2(new __Usual[1] { "F" });
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cValue" })]
    public virtual __Usual ButtonClick2([CompilerGenerated] params __Usual[] arg)
    {
        __Usual cValue = (arg != null && arg.Length >= 1) ? arg[0] : __Usual._NIL;
        string cExt = "";
        string cPath = "";
        // Sort-only always resets the name to temp path + "LET" + user number + ".WRK" and returns
        // early, so the append-notes checkbox keeps its state.
        if (__Usual.__InexactEquals(cValue, "S"))
        {
            oDCFileNameSLE.CurrentText = ZipCodes.Functions.GLOcTEMPPATH + "LET" + ZipCodes.Functions.GLOcUSERNO + ".WRK";
            return __Usual._NIL;
        }
        // For a code other than the five handled ones, cExt stays empty and the name loses its
        // extension.
        if (__Usual.__InexactEquals(cValue, "W"))
        {
            cExt = ".WP";
        }
        else if (__Usual.__InexactEquals(cValue, "C"))
        {
            cExt = ".CSV";
        }
        else if (__Usual.__InexactEquals(cValue, "D"))
        {
            cExt = ".DBF";
        }
        else if (__Usual.__InexactEquals(cValue, "F"))
        {
            cExt = ".TXT";
        }
        // Append notes is offered only for CSV. For every other format it is unchecked before
        // being disabled, so a stale tick cannot reach PBStart.
        if (__Usual.__InexactEquals(cValue, "C"))
        {
            ((Control)oDCAppendNotesCBX).Enable();
        }
        else
        {
            oDCAppendNotesCBX.Checked = false;
            ((Control)oDCAppendNotesCBX).Disable();
        }
        cPath = XSharp.Core.Functions.AllTrim((string)oDCFileNameSLE.CurrentText);
        // An empty name gets the same temp-path default as sort-only, but with the new extension.
        if (XSharp.RT.Functions.Empty(cPath))
        {
            oDCFileNameSLE.CurrentText = ZipCodes.Functions.GLOcTEMPPATH + "LET" + ZipCodes.Functions.GLOcUSERNO + cExt;
        }
        else
        {
            // RAt gives the 1-based position of the last dot, or 0 when there is none. For
            // "AB.CSV", nDot is 3, SubStr3 keeps "AB", and with ".DBF" the result is "AB.DBF".
            uint nDot = XSharp.Core.Functions.RAt(".", cPath);
            // With no dot, or a dot as the first character, the extension is appended to the
            // right-trimmed name. For example, "REPORT" becomes "REPORT.TXT".
            if (nDot > 1u)
            {
                oDCFileNameSLE.CurrentText = XSharp.Core.Functions.SubStr3(cPath, 1u, nDot - 1u) + cExt;
            }
            else
            {
                oDCFileNameSLE.CurrentText = XSharp.Core.Functions.RTrim((string)oDCFileNameSLE.CurrentText) + cExt;
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableControls([CompilerGenerated] params __Usual[] args)
    {
        __Usual nParact = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // Argument 0 restores the editable state. Any other value, such as the 1 that PBStart
        // passes, locks the window for a run.
        if (__Usual.__InexactEquals(nParact, 0))
        {
            oDCFxHelp.Buffer = "Choose a file format and then hit <Start> to begin the process.  Hit <Cancel> close this window.";
            ((Control)oDCFormatRBG).Enable();
            ((Control)oDCSortCMB).Enable();
            ((Control)oDCFileNameGB).Enable();
            ((Control)oDCFileNameSLE).Enable();
            ((Control)oCCPBSelect).Enable();
            ((Control)oDCSpecialGB).Enable();
            // Append notes comes back only when the format value is "2" (CSV), matching the rule
            // in ButtonClick2.
            if (__Usual.__InexactEquals(((Control)oDCFormatRBG).Value, "2"))
            {
                ((Control)oDCAppendNotesCBX).Enable();
            }
            ((Control)oCCPBDisplay).Disable();
            ((Control)oCCPBStart).Enable();
            ((Control)oDCPrintBar).Hide();
        }
        else
        {
            // Space(0) is an empty string, so the help text is cleared while a run is in progress.
            oDCFxHelp.Buffer = XSharp.Core.Functions.Space(0u);
            ((Control)oDCFormatRBG).Disable();
            ((Control)oDCSortCMB).Disable();
            ((Control)oDCFileNameGB).Disable();
            ((Control)oDCFileNameSLE).Disable();
            ((Control)oCCPBSelect).Disable();
            ((Control)oDCSpecialGB).Disable();
            ((Control)oDCAppendNotesCBX).Disable();
            ((Control)oCCPBDisplay).Disable();
            ((Control)oCCPBStart).Disable();
            ((Control)oDCPrintBar).Show();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect([CompilerGenerated] params __Usual[] x)
    {
        string cExtension = "";
        // Maps the format radio value to the extension used as the dialog's filter: 5 WRK, 1 WP, 2
        // CSV, 4 DBF, 3 TXT.
        if (__Usual.__InexactEquals(((Control)oDCFormatRBG).Value, "5"))
        {
            cExtension = "WRK";
        }
        else if (__Usual.__InexactEquals(((Control)oDCFormatRBG).Value, "1"))
        {
            cExtension = "WP";
        }
        else if (__Usual.__InexactEquals(((Control)oDCFormatRBG).Value, "2"))
        {
            cExtension = "CSV";
        }
        else if (__Usual.__InexactEquals(((Control)oDCFormatRBG).Value, "4"))
        {
            cExtension = "DBF";
        }
        else if (__Usual.__InexactEquals(((Control)oDCFormatRBG).Value, "3"))
        {
            cExtension = "TXT";
        }
        // The case-insensitive test checks the current name for "\DATA\". Without it, the dialog
        // opens on the temp path with a "*.ext" pattern. With it, the dialog opens on the trimmed
        // current name.
        SaveAsDialog oFileDlg = new SaveAsDialog(new __Usual[2] { this, (!XSharp.Core.Functions.Instr("\\DATA\\", XSharp.Core.Functions.Upper((string)((XSingleLineEdit)oDCFileNameSLE).Buffer))) ? (ZipCodes.Functions.GLOcTEMPPATH + "*." + cExtension) : XSharp.Core.Functions.Trim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer) });
        ((StandardFileDialog)oFileDlg).Show();
        // An empty FileName leaves the current name unchanged.
        if (!XSharp.RT.Functions.Empty(((StandardFileDialog)oFileDlg).FileName))
        {
            ((XSingleLineEdit)oDCFileNameSLE).Buffer = ((StandardFileDialog)oFileDlg).FileName;
        }
        oFileDlg.Destroy();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart([CompilerGenerated] params __Usual[] args)
    {
        // A format must be chosen before anything is locked or sorted.
        if (XSharp.RT.Functions.Empty(((Control)oDCFormatRBG).Value))
        {
            ZipCodes.Functions.MsgBox(new __Usual[2] { "Please choose a FORMAT TYPE", "Missing value" });
            return __Usual._NIL;
        }
        // The window is locked before the file name is checked, so the missing-name branch must
        // unlock it again before returning.
        EnableDisableControls(new __Usual[1] { 1 });
        string cPath = XSharp.Core.Functions.RTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
        if (XSharp.RT.Functions.Empty(cPath))
        {
            ZipCodes.Functions.MsgBox(new __Usual[2] { "You need to enter a file name.", "Missing File Name" });
            EnableDisableControls(new __Usual[1] { 0 });
            ((Control)oDCFileNameSLE).SetFocus();
            return __Usual._NIL;
        }
        string cType = (string)((Control)oDCFormatRBG).Value;
        // The work file is sorted by the order chosen in the sort combo box before any export. For
        // sort-only and WordPerfect, this sort is the only work done.
        ZipCodes.Functions.XMergeFileSort((string)((Control)oDCSortCMB).Value, oDCFxHelp, oFileSpec);
        ((ProgressBar)oDCPrintBar).UnitSize = 1;
        XProgressBar xProgressBar = oDCPrintBar;
        // The progress range runs from 1 to the work file's record count.
        __Usual[] obj = new __Usual[2]
        {
            1,
            __Usual._NIL
        };
        DataServer oIVLETWRK = (DataServer)ZipCodes.Functions.GLOoIVLETWRK;
        obj[1] = oIVLETWRK.RecCount;
        xProgressBar.Range32 = new Range((int)obj[0], (int)obj[1]);
        ((ProgressBar)oDCPrintBar).Position = 1;
        ((Control)oDCPrintBar).Show();
        // Only values 2 (CSV), 3 (fixed) and 4 (FoxPro) export a file. The help text names the
        // output file before the export starts.
        if (XSharp.RT.Functions.__StringEquals(cType, "2"))
        {
            string cExt2 = cPath + " is a \"Comma Delimited\" or \"Comma-Separated Values\" (CSV) file.  When your Excel or Word program asks for the name of your data file, enter " + XSharp.Core.Functions.RTrim((string)oDCFileNameSLE.CurrentText) + " .";
            oDCFxHelp.Buffer = "... CONVERTING ...\r\n" + cExt2;
            // "CN" asks XMergeOut to append notes and "C" does not. Both come from the checkbox
            // that ButtonClick2 manages.
            ZipCodes.Functions.XMergeOut("M", __Usual.__InexactEquals(oDCAppendNotesCBX.Checked, true) ? "CN" : "C", ZipCodes.Functions.GLOoIVLETWRK, cPath, true, oDCPrintBar);
        }
        else if (XSharp.RT.Functions.__StringEquals(cType, "3"))
        {
            string cExt2 = cPath + " is an ASCII \"Fixed-Field\" file.  When your third-party program asks for the name of your secondary file, enter " + XSharp.Core.Functions.RTrim((string)oDCFileNameSLE.CurrentText) + " .";
            oDCFxHelp.Buffer = "... CONVERTING ...\r\n" + cExt2;
            ZipCodes.Functions.XMergeOut("M", "F", ZipCodes.Functions.GLOoIVLETWRK, cPath, true, oDCPrintBar);
        }
        else if (XSharp.RT.Functions.__StringEquals(cType, "4"))
        {
            string cExt2 = cPath + " is a FoxPro 2.6 file.  When your Excel or Word program asks for the name of your data file, enter or browse to " + XSharp.Core.Functions.RTrim((string)oDCFileNameSLE.CurrentText) + " .";
            oDCFxHelp.Buffer = "... CONVERTING ...\r\n" + cExt2;
            ZipCodes.Functions.XMergeOut("M", "D", ZipCodes.Functions.GLOoIVLETWRK, cPath, true, oDCPrintBar);
        }
        // After the run, the window is unlocked and Display is enabled so the result can be
        // printed.
        EnableDisableControls(new __Usual[1] { 0 });
        ((Control)oCCPBDisplay).Enable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay([CompilerGenerated] params __Usual[] x)
    {
        // Report 401 is set before the lStartPrn test, so it applies even when printing is
        // refused.
        nReportNo = 401;
        // While a print is already flagged as started, the method returns false and opens nothing.
        if (lStartPrn)
        {
            return false;
        }
        __Usual[] obj = new __Usual[4]
        {
            this,
            Caption,
            sOutDevice,
            nReportNo
        };
        oPrintWindow = new MergeStruPrint(obj);
        // The window is set up, printed and destroyed only when IsValid reports true. Otherwise
        // the printer-object message is shown.
        if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
        {
            XSharp.RT.Functions.Send(oPrintWindow, "InitValues", new __Usual[2] { cFullPath, oDCFxHelp });
            XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", new __Usual[1] { true });
            XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
        }
        else
        {
            ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
        }
        // The start flag is reset and the help text cleared on both paths.
        lStartPrn = false;
        oDCFxHelp.Buffer = XSharp.Core.Functions.Space(0u);
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow([CompilerGenerated] params __Usual[] x)
    {
        // The work file "IVLET000" is opened once and kept in a global, so later windows reuse the
        // same server.
        if (ZipCodes.Functions.GLOoIVLETWRK == null)
        {
            ZipCodes.Functions.GLOoIVLETWRK = new XUseFile(new __Usual[6] { "IVLET000", "", false, false, 0, false });
        }
        ((Control)oDCFormatRBG).Value = "5";
        ((Control)oDCSortCMB).Value = "A";
        oFileSpec = (FileSpec)__Usual.ToObject(((DbServer)ZipCodes.Functions.GLOoIVLETWRK).FileSpec);
        oDCFxCurrent.Buffer = oFileSpec.FullPath;
        // Shows the file's change date, then " at ", then its change time.
        oDCFxCreated.Buffer = (__Usual)(XSharp.RT.Functions.DToC((__Date)oFileSpec.DateChanged) + " at ") + oFileSpec.TimeChanged;
        // The record count is formatted into a field 7 characters wide.
        oDCFxRecords.Buffer = XSharp.RT.Functions.Str2((__Float)((DataServer)ZipCodes.Functions.GLOoIVLETWRK).RecCount, 7u);
        oDCFxSort.Buffer = ZipCodes.Functions.GLOcLETORDER;
        ((XSingleLineEdit)oDCFileNameSLE).Buffer = oFileSpec.FullPath;
        // Unlocks the controls, enables Start, hides the progress bar and keeps Display disabled
        // until a run finishes.
        EnableDisableControls(0);
        return true;
    }
}
