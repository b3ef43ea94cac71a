/*
 * Prepares the absentee import window before it is shown, and checks its inputs before an import
 * runs. XPreShow first passes a password check, then saves the current operator and sets a fixed
 * one. It reads the system setup's _fpreclnt string as fixed-width slices: an import type at
 * characters 16–19, four 10-character list codes at 21–60, and other text before and after them
 * that is kept. When the code slice is blank, it can seed four default codes into the codes table
 * and write them back into that string. Each code then decides whether its checkbox, code field
 * and date field start enabled. XValidFields requires a file name and at least one checked box.
 */
using System;
using System.Windows.Forms;
using XSharp;
using VO;
using ZipCodes;
using static ZipCodes.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class AbsenteeImport : MergeImport
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        string cFile = "";
        string cTable = "";
        uint j = 0;
        __Array aPoliticalCodes;

        // A failed check returns false before the operator or any control is touched.
        if (!XPassWord(this, 21u))
        {
            return false;
        }

        // The caller's operator is kept in cOperator before the global is overwritten with the
        // import's own name.
        cOperator = GLOcOPERATOR;
        GLOcOPERATOR = "ABS_IMPORT";

        // Each code field is linked to the description field beside it.
        oDCRequestSLE.DescControl = oDCRequestDSLE;
        oDCMailSLE.DescControl = oDCMailDSLE;
        oDCReturnSLE.DescControl = oDCReturnDSLE;
        oDCEarlySLE.DescControl = oDCEarlyDSLE;

        lProcessing = false;

        oDCFileNameSLE.ParentFx = oDCFxHelp;

        // The Excel button is shown only when a file name is already filled in.
        if (!Empty(oDCFileNameSLE.Buffer))
        {
            oCCPBExcel.Show();
        }
        // Characters 21–60 hold the four list codes; if all 40 are blank, no codes are configured.
        if (Empty(SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 21u, 40u)))
        {
            if (YesNoBox("You need to first set up your list codes for Absentee requests, mails, returns or early voting.  Would you like to load the defaults?", "Setup reminder"))
            {
                aPoliticalCodes = new __Array(new __Usual[0]);
                // Each default code fills exactly 10 characters (ABS_REQ carries three trailing
                // spaces) so it fits one slot in the setup string.
                AAdd(aPoliticalCodes, new __Array(new __Usual[] { "ABS_REQ   ", "Absentee Ballot REQUESTED" }));
                AAdd(aPoliticalCodes, new __Array(new __Usual[] { "ABS_MAILED", "Absentee Ballot MAILED" }));
                AAdd(aPoliticalCodes, new __Array(new __Usual[] { "ABS_RETURN", "Absentee Ballot RETURNED" }));
                AAdd(aPoliticalCodes, new __Array(new __Usual[] { "EARLY_VOTR", "Early Voter" }));
                GLOoIVCODES0.SetOrder("CODE");
                // Each code is looked up on the CODE order and appended only when missing, so
                // answering yes again adds no duplicates.
                for (j = 1; j <= 4; j++)
                {
                    if (!GLOoIVCODES0.Seek(aPoliticalCodes[(int)j - 1, 0], false, false))
                    {
                        GLOoIVCODES0.LockAppend();
                        GLOoIVCODES0.FIELDPUT(FieldSymbols._ftype, "G");
                        GLOoIVCODES0.FIELDPUT(FieldSymbols._fcode, aPoliticalCodes[(int)j - 1, 0]);
                        GLOoIVCODES0.FIELDPUT(FieldSymbols._fdesc, aPoliticalCodes[(int)j - 1, 1]);
                        GLOoIVCODES0.XReplQ();
                        GLOoIVCODES0.XReplDT();
                        GLOoIVCODES0.RecUnLockCommit();
                    }
                }
                // The string is rebuilt as characters 1–20 plus four padded codes plus everything
                // from 61 on, so the slots land back at 21, 31, 41 and 51.
                cFile = SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 1u, 20u);
                cTable = SubStr2((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 61u);
                GLOoIVSETSYS.RecLock();
                GLOoIVSETSYS.FIELDPUT(FieldSymbols._fpreclnt, cFile +
                            PadR(aPoliticalCodes[0, 0], 10, " ") +
                            PadR(aPoliticalCodes[1, 0], 10, " ") +
                            PadR(aPoliticalCodes[2, 0], 10, " ") +
                            PadR(aPoliticalCodes[3, 0], 10, " ") +
                            cTable);
                GLOoIVSETSYS.RecUnLockCommit();
            }
            else
            {
                // Declining setup stops the window from showing.
                MsgBox("Go to Setup->Program->Political.", "Setup Reminder");
                return false;
            }
        }

        // The slots are trimmed so that an all-space slot counts as empty in the checks below.
        oDCRequestSLE.Buffer = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 21u, 10u));
        oDCMailSLE.Buffer = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 31u, 10u));
        oDCReturnSLE.Buffer = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 41u, 10u));
        oDCEarlySLE.Buffer = RTrim(SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 51u, 10u));

        // An empty code leaves its row unchecked, with a blank date and all three controls
        // disabled; otherwise the box is checked and the date defaults to today.
        if (Empty(oDCRequestSLE.Buffer))
        {
            oDCRequestDateSLE.Buffer = CToD(Space(10u));
            oDCRequestCBX.Checked = false;
            oDCRequestCBX.Disable();
            oDCRequestSLE.Disable();
            oDCRequestDateSLE.Disable();
        }
        else
        {
            oDCRequestCBX.Checked = true;
            oDCRequestDateSLE.Buffer = XDateToday();
        }
        if (Empty(oDCMailSLE.Buffer))
        {
            oDCMailDateSLE.Buffer = CToD(Space(10u));
            oDCMailCBX.Checked = false;
            oDCMailCBX.Disable();
            oDCMailSLE.Disable();
            oDCMailDateSLE.Disable();
        }
        else
        {
            oDCMailCBX.Checked = true;
            oDCMailDateSLE.Buffer = XDateToday();
        }
        if (Empty(oDCReturnSLE.Buffer))
        {
            oDCReturnDateSLE.Buffer = CToD(Space(10u));
            oDCReturnCBX.Checked = false;
            oDCReturnCBX.Disable();
            oDCReturnSLE.Disable();
            oDCReturnDateSLE.Disable();
        }
        else
        {
            oDCReturnCBX.Checked = true;
            oDCReturnDateSLE.Buffer = XDateToday();
        }
        if (Empty(oDCEarlySLE.Buffer))
        {
            oDCEarlyDateSLE.Buffer = CToD(Space(10u));
            oDCEarlyCBX.Checked = false;
            oDCEarlyCBX.Disable();
            oDCEarlySLE.Disable();
            oDCEarlyDateSLE.Disable();
        }
        else
        {
            oDCEarlyCBX.Checked = true;
            oDCEarlyDateSLE.Buffer = XDateToday();
        }
        lOneCode = false;

        // The import type comes from characters 16–19, which the rebuild above keeps.
        oDCImportTypeCMB.Value = SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldSymbols._fpreclnt), 16u, 4u);

        SetParams();

        // cTip is added to the window title in parentheses.
        this.Caption = Trim((string)this.Caption) + " (" + cTip + ")";

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        // The file name is checked first, and focus moves to that field when it is empty.
        if (Empty(oDCFileNameSLE.Buffer))
        {
            MsgBox("You need to enter a file name.", "Need File Name");
            oDCFileNameSLE.SetFocus();
            return false;
        }
        else if (oDCRequestCBX.Checked == false && oDCMailCBX.Checked == false && oDCReturnCBX.Checked == false && oDCEarlyCBX.Checked == false)
        {
            // At least one of the four boxes must be checked, whatever the file name.
            MsgBox("You need to first check Returned, Mailed, Requested or Early.", "Unchecked Boxes");
            return false;
        }
        return true;
    }
}
