/*
 * Imports a comma-separated file in two passes and merges its rows into the open tables. The first
 * pass reads every non-empty line into aRecords as an array of columns. The second pass adds "N"
 * rows to oIvMaster through AddDCF1, adds "X" rows through AddDCF2 to oIvRopnKsh or oIvEopnKsh,
 * and collects "X" rows whose split column holds several numbers. Afterwards each "IK" row in
 * oIvRopnKsh removes one matching row from oIvEopnKsh, and the collected split lists mark the rows
 * they name in oIvEopnKsh as children. Column positions live in the shared A_ fields, so they are
 * set from cFECVersion before any row is read.
 */
using System;
using XSharp;
using VO;
using static WindowCommands.Functions;
using XCore = XSharp.Core.Functions;
using XRT = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;

public partial class MergeFrom
{
    // Methods

    public virtual unsafe __Usual MergeImportDCF(params __Usual[] x)
    {
        uint y, nn;
        __Array aRecords, aRecord, aFilers, ba;
        uint nPos;
        int nOtype, nOf1;
        string cFileName, cRecord, cSeekKey, cFirst, cLast, cMName, cPref, cSuff;
        string cSchedule, cType, cMsg, cPersFirst;
        __Float rAmt;

        // The comparison is on strings, so a version such as "7.10" picks the first layout and
        // "8.00" picks the second. Each A_ value is a 1-based column number, and every array
        // access subtracts 1.
        if (XRT.__StringCompare(this.cFECVersion, "8.00") < 0)
        {
            A_EMPLOYER = 4;

            A_ENTITY = 5;

            A_DESC = 6;
            // In this layout A_DESC and A_LASTNAME are the same column, so an organisation's
            // description and a person's last name come from one field.
            A_LASTNAME = 6;
            A_FIRSTNAME = 7;
            A_PREFIX = 8;
            A_SUFFIX = 9;

            A_ADDRESS1 = 10;
            A_ADDRESS2 = 11;
            A_RCITY = 12;
            A_RSTATE = 13;
            A_ZIP5 = 14;

            A_FECID = 15;
            A_OCCUPATION = 17;
            A_CANDST = 18;
            A_CANDDISTR = 19;
            A_CANDIDNUM = 20;
            A_CANDOFFICE = 21;
            A_MNAME = 24;

            A_TRANS = 2;
            A_TYPE = 3;
            A_SPLIT = 4;
            A_BACKREF = 6;
            A_SCHEDULE = 7;
            A_DATE = 9;
            A_AMOUNT = 10;
            A_ODESC = 11;
            A_CR = 12;
            A_PGYR = 13;
            A_PGYRD = 14;
            A_FECCAT = 15;
            A_MEMOX = 18;
            A_COMMNT = 20;
            A_CHECK = 23;
        }
        else
        {
            A_EMPLOYER = 24;
            A_ENTITY = 6;

            A_DESC = 7;
            A_LASTNAME = 8;
            A_FIRSTNAME = 9;
            A_PREFIX = 10;
            A_SUFFIX = 11;
            A_MNAME = 12;

            A_ADDRESS1 = 13;
            A_ADDRESS2 = 14;
            A_RCITY = 15;
            A_RSTATE = 16;
            A_ZIP5 = 17;

            A_FECID = 25;
            A_OCCUPATION = 25;
            A_CANDST = 18;
            A_CANDDISTR = 19;
            A_CANDIDNUM = 20;
            A_CANDOFFICE = 21;

            A_TRANS = 2;
            A_TYPE = 3;
            A_SPLIT = 4;
            A_BACKREF = 6;
            A_SCHEDULE = 7;
            A_DATE = 20;
            A_AMOUNT = 21;
            A_ODESC = 23;
            A_CR = 12;
            A_PGYR = 18;
            A_PGYRD = 14;
            A_FECCAT = 15;
            A_MEMOX = 18;
            A_COMMNT = 20;
            A_CHECK = 23;
        }

        oIvMaster.SetOrder("FILE");
        lCllC = (bool)XRT.IVarGet(__Usual.ToObject(this.oTPTABPARAMS.CapsCBX), "Checked");
        lMultiple = (bool)XRT.IVarGet(__Usual.ToObject(this.oTPTABPARAMS.MultipleCBX), "Checked");

        cFileName = XCore.AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
        ((XFixedText)this.HelpText).Buffer = "Checking File";
        Helpers.XUnix2DOS(cFileName);
        ((XFixedText)this.HelpText).Buffer = XCore.Space(0);

        // Find Record Count
        aRecords = new __Array(new __Usual[0]);
        nRecords = 0;
        pIMPORT = (void*)XCore.FOpen2(cFileName, 0);			// 0=READ ONLY
        if ((IntPtr)pIMPORT != XCore.F_ERROR)
        {
            y = 0;
            this.EnableDisableControls(0);
            while (!XCore.FEof((IntPtr)pIMPORT))
            {
                // Each line is read with a limit of 2048 characters and then trimmed. Blank lines
                // still advance the processed counter but are not stored, so nRecords can be lower
                // than the number of lines read.
                cRecord = XCore.AllTrim(XCore.FReadLine2((IntPtr)pIMPORT, 2048));
                if (!XRT.Empty(cRecord))
                {
                    // XComma2Array turns the line into an array of columns, and aRecords ends up
                    // as an array of those arrays.
                    XRT.AAdd(aRecords, Helpers.XComma2Array(cRecord, false, 0));
                }
                this.oDCFxProcessed.Buffer = XCore.LTrim(XRT.Str2((__Float)(++y), 7));
            }
            nRecords = XRT.ALen(aRecords);
        }
        else
        {
            Helpers.MsgBox("Couldn't open " + cFileName, "File Open Error");
        }
        XCore.FClose((IntPtr)pIMPORT);

        // y is reused here as a 1-based index into aRecords.
        y = 1;
        aFilers = new __Array(new __Usual[0]);
        nAdded = 0;

        oDCPrintBar.UnitSize = 1;
        oDCPrintBar.Range32 = new __Usual((object)new VO.Range(1, nRecords));
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();
        this.EnableDisableControls(0);

        this.oDCFxInFile.Buffer = XRT.Str2((__Float)nRecords, 7);
        cMsg = "Processing " + XCore.LTrim(XRT.Str2((__Float)nRecords, 7)) + " records in " + XCore.RTrim((string)((XSingleLineEdit)this.oDCFileNameSLE).Buffer);
        ((XFixedText)this.HelpText).Buffer = cMsg;
        lStartPrn = true;
        lAbortPrint = false;

        oDCPrintBar.Position = 3;
        // DoEvents lets the form set lAbortPrint while the loop runs, and a break leaves the rows
        // already added in place. The last two passes below still run after an abort.
        while (y <= nRecords)
        {
            XRT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            // Column 1 of each row holds the record type; types other than "N" and "X" are counted
            // and skipped.
            cType = XCore.AllTrim((string)aRecords[(int)y - 1, 0]);
            // The filing-number column differs by record type. It is column 2 for "N" filer
            // records and column 8 otherwise. The split lines linked further down always use
            // column 8.
            A_FILENUM = (byte)(cType == "N" ? 2 : 8);
            aRecord = (__Array)aRecords[(int)y - 1];
            if (cType == "N")
            {
                cLast = (string)aRecord[A_DESC - 1];
                cMName = XCore.Space(0);
                cPersFirst = XCore.Space(0);
                cPref = XCore.Space(0);
                cSuff = XCore.Space(0);
                if (__Usual.__InexactEquals(aRecord[A_ENTITY - 1], "ORG"))
                {
                    // cKey is "4" for ORG, "1" when the entity column contains "IND/CAN", and "2"
                    // for anything else. Only the "1" branch reads the separate name columns.
                    cKey = "4";
                }
                else if (XCore.Instr((string)aRecord[A_ENTITY - 1], "IND/CAN"))
                {
                    cKey = "1";
                    cLast = XCore.AllTrim((string)aRecord[A_LASTNAME - 1]);
                    cPersFirst = XCore.AllTrim((string)aRecord[A_FIRSTNAME - 1]);
                    cMName = XCore.AllTrim((string)aRecord[A_MNAME - 1]);
                    cPref = XCore.AllTrim((string)aRecord[A_PREFIX - 1]);
                    cSuff = XCore.AllTrim((string)aRecord[A_SUFFIX - 1]);
                    // If the first name holds a space and no middle name was given, the text after
                    // the first space becomes the middle name. For example, "MARY ANN" gives nPos
                    // 5, cMName "ANN" and cPersFirst "MARY".
                    if (XCore.Instr(XCore.Space(1), cPersFirst) && XRT.Empty(cMName))
                    {
                        nPos = XCore.At(XCore.Space(1), cPersFirst);
                        cMName = XCore.LTrim(XCore.SubStr2(cPersFirst, nPos));
                        cPersFirst = XCore.SubStr3(cPersFirst, 1, nPos - 1);
                    }
                    // StrTran with no replacement removes every period and comma, so "SMITH, JR."
                    // becomes "SMITH JR".
                    cLast = XRT.StrTran(cLast, ".");
                    cLast = XRT.StrTran(cLast, ",");
                    // Only exact "JR" or "SR" change case: "JR" becomes "Jr". Other suffixes keep
                    // their case.
                    if (cSuff == "JR" || cSuff == "SR")
                    {
                        cSuff = XCore.SubStr3(cSuff, 1, 1) + XCore.Lower(XCore.SubStr2(cSuff, 2));
                    }
                }
                else
                {
                    cKey = "2";
                }
                // A 9-character ZIP is split after the fifth character, so "123456789" becomes
                // "12345-6789". The result is written back into the row before AddDCF1 receives
                // it.
                if (XCore.SLen((string)aRecord[A_ZIP5 - 1]) == 9)
                {
                    aRecord[A_ZIP5 - 1] = XCore.SubStr3((string)aRecord[A_ZIP5 - 1], 1, 5) + "-" + XCore.SubStr2((string)aRecord[A_ZIP5 - 1], 6);
                }

                cZip = XCore.AllTrim((string)aRecord[A_ZIP5 - 1]);
                this.AddDCF1(new __Usual((object)this.oIvMaster), cKey, aRecord, cLast, cPersFirst, cMName, cPref, cSuff);
                this.oDCFxAdded.Buffer = XRT.Str2((__Float)(++nAdded), 7);
            }
            else if (cType == "X")
            {
                // A row whose column 8 contains an underscore is skipped entirely.
                if (!XCore.Instr("_", (string)aRecord[7]))
                {
                    cSchedule = (string)aRecord[A_SCHEDULE - 1];
                    ((XFixedText)this.HelpText).Buffer = XRT.Str2((__Float)y, 4) + " / " + cType + " / " + cSchedule;
                    // Schedule "SA" goes to oIvRopnKsh; every other schedule goes to oIvEopnKsh.
                    this.AddDCF2(new __Usual((object)(cSchedule == "SA" ? this.oIvRopnKsh : this.oIvEopnKsh)), cSchedule, aRecord);
                    // Only split values other than "0" that contain a space, meaning several
                    // numbers, are kept for the last pass.
                    if (__Usual.__InexactNotEquals(aRecord[A_SPLIT - 1], "0"))
                    {
                        nPos = XCore.At(" ", (string)aRecord[A_SPLIT - 1]);
                        if (nPos != 0)
                        {
                            XRT.AAdd(aFilers, aRecord);
                        }
                    }
                }
            }
            this.oDCFxProcessed.Buffer = XRT.Str2((__Float)(++y), 7);
            oDCPrintBar.Advance(1);
        }

        // NOW DO THE CHILD FILENUMS
        this.oIvEopnKsh.SetOrder("FILE");
        // This pass runs over the whole of oIvRopnKsh, including rows that were there before this
        // import.
        this.oIvRopnKsh.GoTop();
        while (!(bool)this.oIvRopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(this.oIvRopnKsh.FIELDGET(FieldSymbols._otype), "IK"))
            {
                // The key is the number right-aligned in 7 characters followed by the date as
                // YYYYMMDD, so number 42 gives "     42" plus the eight date digits. It must match
                // the FILE order just set on oIvEopnKsh.
                cSeekKey = XRT.Str2((__Float)this.oIvRopnKsh.FIELDGET(FieldSymbols._oano), 7) + XRT.DToS((__Date)this.oIvRopnKsh.FIELDGET(FieldSymbols._odate));
                rAmt = (__Float)this.oIvRopnKsh.FIELDGET(FieldSymbols._oamt);
                if ((bool)this.oIvEopnKsh.Seek(cSeekKey, false, false))
                {
                    // The loop walks only rows with the same number and date. The break after the
                    // first row with an equal amount means each "IK" row deletes at most one row.
                    while (XRT.Str2((__Float)this.oIvEopnKsh.FIELDGET(FieldSymbols._oano), 7) + XRT.DToS((__Date)this.oIvEopnKsh.FIELDGET(FieldSymbols._odate)) == cSeekKey && !(bool)this.oIvEopnKsh.EoF)
                    {
                        if (__Usual.__InexactEquals(this.oIvEopnKsh.FIELDGET(FieldSymbols._oamt), (__Usual)rAmt))
                        {
                            this.oIvEopnKsh.Delete();
                            break;
                        }
                        this.oIvEopnKsh.Skip(1);
                    }
                }
            }
            this.oIvRopnKsh.Skip(1);
        }

        // NOW DO THE TRANSACTIONS
        // KNOCK OUT THE TRANSACTIONS FIRST
        if (XRT.ALen(aFilers) != 0)
        {
            this.oIvEopnKsh.SetOrder("TRANS");
            // A_FILENUM is set back to 8 because the last row handled above may have been an "N"
            // row, which set it to 2.
            A_FILENUM = 8;
            for (nn = 1; nn <= XRT.ALen(aFilers); nn++)
            {
                nOtype = (int)XRT.Val((string)aFilers[(int)nn - 1, A_TRANS - 1]);
                nOf1 = (int)XRT.Val((string)aFilers[(int)nn - 1, A_FILENUM - 1]);
                // The spaces in the split list become commas so that XComma2Array can split it.
                // For "101 102 103", element 1 is skipped, and 102 and 103 are sought as "    102"
                // and "    103" under the TRANS order.
                cFirst = XRT.StrTran(XCore.AllTrim((string)aFilers[(int)nn - 1, A_SPLIT - 1]), XCore.Space(1), ",");
                ba = Helpers.XComma2Array(cFirst, false, 0);
                for (y = 2; y <= XRT.ALen(ba); y++)
                {
                    cSeekKey = XRT.PadL(XCore.AllTrim((string)ba[(int)y - 1]), 7, " ");
                    if ((bool)this.oIvEopnKsh.Seek(cSeekKey, false, false))
                    {
                        // Only the first row matching each key is changed, and a number that is
                        // not found is passed over without notice.
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._occi, XCore.Space(0));
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._otype, "M");
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._ochild, "X");
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._otrans, nOtype);
                        // The child sequence is y - 1 padded to four digits, so the first listed
                        // child (y = 2) gets "0001".
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._otrans2, XRT.PadL(XCore.LTrim(XRT.Str2((__Float)(y - 1), 4)), 4, "0"));
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._oano2, nOf1);
                        this.oIvEopnKsh.FIELDPUT(FieldSymbols._ochtype, "PD");
                    }
                }
            }
        }

        // lStartPrn is cleared only here, so it stays true for the whole import, including the
        // last two passes.
        lStartPrn = false;
        this.oDCFileNameSLE.SetFocus();
        return true;
    }
}
