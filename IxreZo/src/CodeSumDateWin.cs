/*
 * Builds a "Code Summary by Date" report window on top of CodeCountWin, reusing the state it
 * inherits. XPreShow runs first: it reads the one-letter type in cTip, sets the title and the code
 * lookup settings, and opens the COM file and a matching OPN file. It also attaches help text to
 * each input. ButtonClick turns the CSV output controls on or off from the output checkbox, and
 * PBSelect chooses the output file. PrintDisplay passes the dates, code, output options and both
 * open files to a CodeSumDatePrint as report 202 and runs it. While it runs, the lStartPrn flag
 * blocks a second start.
 */
#pragma warning disable 1591
using solreTor;
using ZipCodes;
using System;
using VO;
using XSharp;
using XSharp.Internal;
using XSharp.RDD.Enums;
using RT = XSharp.RT;
using Core = XSharp.Core;

public class CodeSumDateWin : CodeCountWin
{
    #region Constructor
        /// <summary>
        /// Passes every argument to the base constructor unchanged.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
        public CodeSumDateWin(params __Usual[] x) : base(x)
        {
        }
 
    #endregion
 
    #region Overrides
        [ClipperCallingConvention(new string[] { "oControlEvent" })]
        public override __Usual ButtonClick(params __Usual[] x)
        {
            // A missing or empty argument array is treated as a NIL event.
            __Usual oControlEvent = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
            Control Control = null;
            if (!RT.Functions.IsNil(oControlEvent))
            {
                // The control that was clicked is read from the event's "Control" instance
                // variable by name.
                Control = (Control)__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
            }
            // The base class handles the click first, and SkipEdit is checked only after it, so
            // the base can stop any further handling.
            base.ButtonClick(oControlEvent);
            if ((bool)SkipEdit)
            {
                return __Usual._NIL;
            }
            // Only the output checkbox is handled here, and other buttons fall through to NIL.
            if ((__Symbol)Control.NameSym == FormFieldSymbols._outputcbx)
            {
                if (oDCOutputCBX.Checked == true)
                {
                    oDCFileNameSLE.Enable();
                    oCCPBSelect.Enable();
                    // A default name is set only when the buffer is empty, so a name the user
                    // typed is kept. For example, with cTitle "Worker" the default is GLOcTEMPPATH
                    // + "WorkerCodeSummary.csv".
                    if (RT.Functions.Empty(oDCFileNameSLE.Buffer))
                    {
                        oDCFileNameSLE.Buffer = Functions.GLOcTEMPPATH + cTitle + "CodeSummary.csv";
                    }
                }
                else
                {
                    // Unchecking disables the controls but keeps the buffer, so checking the box
                    // again brings back the earlier name.
                    oDCFileNameSLE.Disable();
                    oCCPBSelect.Disable();
                }
            }
            return __Usual._NIL;
        }
 
        [ClipperCallingConvention(new string[] { })]
        public override __Usual PBSelect(params __Usual[] x)
        {
            // The dialog opens with the trimmed current name and a "*.csv" pattern under
            // GLOcTEMPPATH.
            SaveAsDialog SaveAsDialog = new SaveAsDialog(this, Core.Functions.Trim((string)oDCFileNameSLE.Buffer), Functions.GLOcTEMPPATH + "*.csv");
            SaveAsDialog.Show();
            // An empty FileName, such as after a cancel, leaves the current buffer as it is.
            if (!RT.Functions.Empty(SaveAsDialog.FileName))
            {
                oDCFileNameSLE.Buffer = SaveAsDialog.FileName;
            }
            // The dialog is destroyed only after FileName has been read.
            SaveAsDialog.Destroy();
            return __Usual._NIL;
        }
 
        [ClipperCallingConvention(new string[] { })]
        public override __Usual PrintDisplay(params __Usual[] x)
        {
            __Usual result;
            // lStartPrn is a re-entry guard. A call made while printing is running returns false
            // and does nothing.
            if (lStartPrn)
            {
                result = false;
            }
            else
            {
                nReportNo = 202;
                lStartPrn = true;
                // Controls are disabled before printing and enabled again afterwards, both when
                // the print object is valid and when it is not.
                EnableDisableControls(0);
                oPrintWindow = new CodeSumDatePrint(this, cTitle + " Code Summary by Date", sOutDevice, nReportNo);
                // All print object methods are called late-bound by name.
                if ((bool)RT.Functions.__InternalSend(oPrintWindow, "IsValid"))
                {
                    // InitValues has to come before StartPrinting. It passes the type letter, both
                    // open files, the date range, the code, the output flag, the file name, the
                    // progress bar and the help control.
                    RT.Functions.__InternalSend(oPrintWindow, "InitValues", cTip, oIvComKsh, oIvXopnKsh, oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, oDCItemCSLE.Buffer, oDCOutputCBX.Checked, oDCFileNameSLE.Buffer, oDCPrintBar, oDCFxHelp);
                    RT.Functions.__InternalSend(oPrintWindow, "StartPrinting", true);
                    RT.Functions.__InternalSend(oPrintWindow, "Destroy");
                }
                else
                {
                    // If the printer object is invalid, this is reported using the window caption,
                    // and the flag and controls are still reset below.
                    Functions.XNotValidPrinterObject((string)Caption);
                }
                lStartPrn = false;
                EnableDisableControls(1);
                result = true;
            }
            return result;
        }
 
        [ClipperCallingConvention(new string[] { })]
        public override __Usual XPreShow(params __Usual[] x)
        {
            // Each letter sets the title, the code and description orders, and the control name. A
            // letter not listed here leaves cTitle and the lookup settings unchanged.
            if (RT.Functions.__StringEquals(cTip, "C"))
            {
                cTitle = "Contribution";
                oDCItemCSLE.CodOrder = "ContCode";
                oDCItemCSLE.CodField = FormFieldSymbols._fcode;
                oDCItemCSLE.DesOrder = "ContDesc";
                oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
                oDCItemCSLE.CtrlName = "CONT";
            }
            else if (RT.Functions.__StringEquals(cTip, "E"))
            {
                cTitle = "Disbursement";
                oDCItemCSLE.CodOrder = "ExpCode";
                oDCItemCSLE.CodField = FormFieldSymbols._fcode;
                oDCItemCSLE.DesOrder = "ExpDesc";
                oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
                oDCItemCSLE.CtrlName = "EXP";
            }
            else if (RT.Functions.__StringEquals(cTip, "G"))
            {
                cTitle = "List";
                oDCItemCSLE.CodOrder = "ListCode";
                oDCItemCSLE.CodField = FormFieldSymbols._fcode;
                oDCItemCSLE.DesOrder = "ListDesc";
                oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
                oDCItemCSLE.CtrlName = "LIST";
            }
            else if (RT.Functions.__StringEquals(cTip, "V"))
            {
                cTitle = "Contact";
                oDCItemCSLE.CodOrder = "VotrCode";
                oDCItemCSLE.CodField = FormFieldSymbols._fcode;
                oDCItemCSLE.DesOrder = "VotrDesc";
                oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
                oDCItemCSLE.CtrlName = "VOTR";
            }
            else if (RT.Functions.__StringEquals(cTip, "W"))
            {
                cTitle = "Worker";
                oDCItemCSLE.CodOrder = "WorkCode";
                oDCItemCSLE.CodField = FormFieldSymbols._fcode;
                oDCItemCSLE.DesOrder = "WorkDesc";
                oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
                oDCItemCSLE.CtrlName = "WORK";
            }
            else if (RT.Functions.__StringEquals(cTip, "F"))
            {
                cTitle = "Item";
                oDCItemCSLE.CodOrder = "ItemCode";
                oDCItemCSLE.CodField = FormFieldSymbols._fcode;
                oDCItemCSLE.DesOrder = "ItemDesc";
                oDCItemCSLE.DesField = FormFieldSymbols._fdesc;
                oDCItemCSLE.CtrlName = "ITEM";
            }
            // The description control is linked for every letter, so the code lookup can fill it
            // in.
            oDCItemCSLE.DescControl = oDCItemDSLE;
            oIvComKsh = new XUseFile(this, "COM", "COM", true, false, 7);
            __Usual result;
            // If COM cannot be opened, the method returns false at once and skips the OPN file and
            // all setup.
            if (!(bool)oIvComKsh.Used)
            {
                result = false;
            }
            else
            {
                oIvComKsh.SetOrder("CODE");
                // The OPN file is chosen by letter: "C" opens ROPN, "F" opens IOPN, and any other
                // letter opens the letter plus "OPN", so "E" opens EOPN.
                if (RT.Functions.__StringEquals(cTip, "C"))
                {
                    oIvXopnKsh = new XUseFile(this, "ROPN", "ROPN", true, false, 7);
                }
                else if (RT.Functions.__StringEquals(cTip, "F"))
                {
                    oIvXopnKsh = new XUseFile(this, "IOPN", "IOPN", true, false, 7);
                }
                else
                {
                    oIvXopnKsh = new XUseFile(this, cTip + "OPN", cTip + "OPN", true, false, 7);
                }
                if (!(bool)oIvXopnKsh.Used)
                {
                    result = false;
                }
                else
                {
                    // The caption follows the title, for example "Contribution Code Summary by
                    // Date", which also appears in PrintDisplay.
                    Caption = cTitle + " Code Summary by Date";
                    // Every input control shares oDCFxHelp, which shows its ParentMs message.
                    oDCDate1SLE.ParentFx = oDCFxHelp;
                    oDCDate2SLE.ParentFx = oDCFxHelp;
                    oDCItemCSLE.ParentFx = oDCFxHelp;
                    oDCItemDSLE.ParentFx = oDCFxHelp;
                    oDCFileNameSLE.ParentFx = oDCFxHelp;
                    oDCDate1SLE.ParentMs = "Enter the BEGINNING DATE of your report, or leave blank to start at the beginning.";
                    oDCDate2SLE.ParentMs = "Enter the ENDING DATE of your report, or leave blank to search through the end of your file.";
                    oDCItemCSLE.ParentMs = "Enter the " + cTitle + " code, or hit F3 to search.  Leave blank to include all codes in your search.";
                    oDCItemDSLE.ParentMs = "Enter the description of the " + cTitle + " code, or hit F3 to search.  Leave blank to include all codes in your search.";
                    // Controls are enabled only after both files have opened.
                    EnableDisableControls(1);
                    result = true;
                }
            }
            return result;
        }
    #endregion
}
