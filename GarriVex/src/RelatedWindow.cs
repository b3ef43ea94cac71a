/*
 * Pairs a man's and a woman's record in the MASTER table when they share a household key, writing
 * each partner's FANO into the other's FHANO and filling an empty FPREF with Mr or Mrs. PBStart
 * shows the counters and disables the start button, closes the global tables, runs MrMrs, then
 * reopens the tables and hides the progress bar. MrMrs builds a temporary HH order over
 * non-deleted records and walks it one household at a time. It gathers up to ten members per
 * household into a table, tests for a pair and writes the result, then commits and erases the
 * index file. PBInfo describes the rule and closes the window if the user declines.
 */
using VO;
using ZipCodes;
using XSharp;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class RelatedWindow : XDialogWindow
{
    /// <summary>
    /// Passed to OrderInfo to read back the name of the active order, which MrMrs checks is "HH"
    /// before changing anything.
    /// </summary>
    private const int DBOI_NAME = 5;

    protected XPushButton oCCPBInfo;
    protected XFixedText oDCInFileFx;
    protected XFixedText oDCFxInfile;
    protected XFixedText oDCProcessedFx;
    protected XFixedText oDCFxProcessed;
    protected XFixedText oDCMatchedFx;
    protected XFixedText oDCFxMatched;
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancel;
    protected XFixedText oDCFxHelp;
    protected XProgressBar oDCPrintBar;

    /// <summary>
    /// Argument 1 only hides the progress bar. Any other value, including none, shows the six
    /// counter labels and the bar and disables the start button. PBStart calls it with 0 before the
    /// run and 1 after.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCPrintBar.Hide();
        }
        else
        {
            oDCInFileFx.Show();
            oDCFxInfile.Show();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            oDCMatchedFx.Show();
            oDCFxMatched.Show();
            oCCPBStart.Disable();
            oDCPrintBar.Show();
        }

        return __Usual._NIL; // EnableDisableControls
    }

    /// <summary>
    /// Returns false if the user declines the backup prompt or if the HH order cannot be selected.
    /// Returns true after the whole table has been walked and committed.
    /// </summary>
    public virtual __Usual MrMrs(params __Usual[] args)
    {
        string cStrLastName, cDob;
        string c1Sex, c2Sex, cFirstSex;
        int nMembers, nHold, nProcessed, nTtlSex;
        int nOldRecord, nnusem, nDays;
        int nMaleRec, nFemaleRec, nMaleAno, nFemaleAno;
        bool l1stTime;
        __Array aHoh;
        __Date dlastAdd, dGetBday, dToday;
        XUseFile oHousehold;
        XOrderSpec oSpec;
        const int MaleField = 1;
        const int FemaleField = 4;
        string cMaster = "MASTER";

        if (!YesNoBox(new __Usual[] {
                "This program makes permanent changes to your database.  The changes CANNOT be undone except by restoring your backup.  " +
                "HAVE YOU BACKED UP YOUR FILPAC DATABASE?  (Those would be all the files in your " + GLOcDATAPATH + " folder with the extension *.KSH)",
                "What about a Backup?" }))
        {
            MsgBox(new __Usual[] { "THEN DO IT NOW !", "Backup First" });
            return false;
        }

        cStrLastName = CoreFunc.Space(0);
        nMembers = nHold = nProcessed = nTtlSex = 0;
        aHoh = new __Array(new __Usual[0]);
        cDob = cFirstSex = c1Sex = c2Sex = CoreFunc.Space(1);
        dlastAdd = RtFunc.CToD(CoreFunc.Space(10));
        nMaleRec = nFemaleRec = nMaleAno = nFemaleAno = nnusem = nDays = nOldRecord = 0;
        dGetBday = RtFunc.CToD(CoreFunc.Space(10));
        dToday = XDateToday();

        // file HH index HH and order
        oHousehold = new XUseFile(cMaster, " ", false, false, 0);
        // The key is the upper-cased last name plus the first address line plus the first five ZIP
        // characters. The string expression and the code block must stay identical, because the
        // loop below rebuilds the same key to detect where a household ends.
        oSpec = new XOrderSpec("HH", GLOcDATAPATH + "HH.CDX",
            "UPPER(FLAST+FADDR1)+SUBSTR(FZIP,1,5)",
            new CodeBlock3(new ResultFactory<__Usual>(() =>
                (__Usual)(CoreFunc.Upper((string)(RtFunc.__FieldGet("FLAST") + RtFunc.__FieldGet("FADDR1"))) + RtFunc.SubStr(RtFunc.__FieldGet("FZIP"), 1, 5))),
                "{ || Upper( _FIELD->FLAST + _FIELD->FADDR1 ) + SubStr(_FIELD->FZIP,1,5) }"));
        // Deleted records are left out of the order, so they never join a household group.
        oSpec.ForCond = "! DELETED()";
        oSpec.ForBlock = new CodeBlock3(new ResultFactory<__Usual>(() => (__Usual)!RtFunc.Deleted()), " { || ! DELETED() }");
        oSpec.FileDesc = "HH";
        oSpec.OrderDesc = "Household Match";
        oHousehold.OrderListAdd(oSpec);
        oHousehold.IndexWindow = new IndexFileWindow();
        // The order is built once and the table is closed, then reopened with the HH bag so the
        // new order can be selected by name.
        oHousehold.CreateOrder();
        oHousehold.Close();

        MsgBox(new __Usual[] { "index created" });

        oHousehold = new XUseFile(cMaster, "HH", false, false);
        oHousehold.SetOrder("HH");

        // Stops before any write if the active order is not HH, since the grouping loop depends on
        // records with equal keys being adjacent.
        if (__Usual.__InexactNotEquals(oHousehold.OrderInfo(DBOI_NAME), "HH"))
        {
            MsgBox(new __Usual[] { oHousehold.OrderInfo(DBOI_NAME), oHousehold.CdxFileName });
            oHousehold.Close();
            return false;
        }

        oHousehold.GoTop();
        oDCPrintBar.InitShow(oHousehold.RecCount);
        oDCFxInfile.Buffer = RtFunc.Str2((__Float)oHousehold.RecCount, 7);
        // Each of the ten rows has five columns: male record number, sex, birth date, female
        // record number and FANO. A member's own record number goes in the column for its sex, and
        // the other column later receives a partner's number.
        for (int nRow = 1; nRow <= 10; nRow++)
        {
            RtFunc.AAdd(aHoh, new __Array(new __Usual[] { 0, CoreFunc.Space(1), RtFunc.CToD(CoreFunc.Space(10)), 0, 0 }));
        }

        nMembers = 0;
        nProcessed = 0;

        while (!(bool)oHousehold.EoF)
        {
            RtFunc.DoEvents();
            // Clears rows left by the previous household, since pairing treats any nonzero
            // record-number column as a link.
            if (nMembers > 0)
            {
                for (int nRow = 1; nRow <= 10; nRow++)
                {
                    aHoh[nRow - 1, 0] = 0;
                    aHoh[nRow - 1, 1] = CoreFunc.Space(1);
                    aHoh[nRow - 1, 2] = RtFunc.CToD(CoreFunc.Space(10));
                    aHoh[nRow - 1, 3] = 0;
                    aHoh[nRow - 1, 4] = 0;
                }
                nMembers = 0;
            }

            // household key: last name, first address line and postal code
            cStrLastName = CoreFunc.Upper((string)(oHousehold.FIELDGET(FieldSymbols._flast) + oHousehold.FIELDGET(FieldSymbols._faddr1)))
                + CoreFunc.SubStr3((string)oHousehold.FIELDGET(FieldSymbols._fzip), 1, 5);

            // Consumes one household, meaning every record whose rebuilt key equals cStrLastName.
            // Each record advances the processed counter and the bar even if it is not stored.
            while (RtFunc.__StringEquals(CoreFunc.Upper((string)(oHousehold.FIELDGET(FieldSymbols._flast) + oHousehold.FIELDGET(FieldSymbols._faddr1)))
                       + CoreFunc.SubStr3((string)oHousehold.FIELDGET(FieldSymbols._fzip), 1, 5), cStrLastName)
                   && !(bool)oHousehold.EoF)
            {
                // An empty FSEX is set to F when the greeting starts with MRS or MS, or when the
                // prefix is MRS or MS, so the record can qualify in the next check. FSEX is not
                // part of the key, so this write does not move the record in the order.
                if (RtFunc.Empty(oHousehold.FIELDGET(FieldSymbols._fsex)) &&
                    (RtFunc.__StringEquals(CoreFunc.Upper(CoreFunc.SubStr3((string)oHousehold.FIELDGET(FieldSymbols._fgreeting), 1, 3)), "MRS") ||
                     RtFunc.__StringEquals(CoreFunc.Upper(CoreFunc.SubStr3((string)oHousehold.FIELDGET(FieldSymbols._fgreeting), 1, 2)), "MS") ||
                     RtFunc.__StringEquals(CoreFunc.Upper((string)oHousehold.FIELDGET(FieldSymbols._fpref)), "MRS") ||
                     RtFunc.__StringEquals(CoreFunc.Upper((string)oHousehold.FIELDGET(FieldSymbols._fpref)), "MS")))
                {
                    oHousehold.FIELDPUT(FieldSymbols._fsex, "F");
                }

                // Only M or F records whose DOB year is after 1900 are stored, and only the first
                // ten per household; later ones are counted but skipped.
                if (CoreFunc.Instr((string)oHousehold.FIELDGET(FieldSymbols._fsex), "MF") &&
                    RtFunc.Val(CoreFunc.SubStr3((string)oHousehold.FIELDGET(FieldSymbols._fdob), 1, 4)) > 1900 &&
                    nMembers < 10)
                {
                    nMembers++;
                    cDob = CoreFunc.AllTrim((string)oHousehold.FIELDGET(FieldSymbols._fdob));
                    // A year-only DOB becomes January 1 of that year; for example, "1950" becomes
                    // "19500101" for SToD.
                    if (CoreFunc.SLen(cDob) == 4)
                    {
                        cDob = cDob + "0101";
                    }
                    aHoh[nMembers - 1, 1] = oHousehold.FIELDGET(FieldSymbols._fsex);
                    aHoh[nMembers - 1, 2] = RtFunc.SToD(cDob);
                    // The record number goes in column 0 for M and column 3 for F.
                    aHoh[nMembers - 1, (__Usual.__InexactEquals(oHousehold.FIELDGET(FieldSymbols._fsex), "M") ? MaleField : FemaleField) - 1] = oHousehold.RecNo;
                    aHoh[nMembers - 1, 4] = oHousehold.FIELDGET(FieldSymbols._fano);
                }

                nProcessed++;
                oDCFxProcessed.Buffer = RtFunc.Str2((__Float)nProcessed, 7);
                oDCPrintBar.Advance(1);
                oHousehold.Skip(1);
            }

            // the gather portion ends here.

            nHold = (int)oHousehold.RecNo;

            // Only households with at least two stored members are tested for a pair.
            if (nMembers > 1)
            {
                l1stTime = false;
                // Each earlier member whose age in days exceeds 8035 is compared with every later
                // member of the opposite sex. A later member qualifies if it was born fewer than
                // 3652 days apart and is also past 8035 days. A qualifying member gets the earlier
                // member's record number in the earlier member's sex column.
                for (nOldRecord = 1; nOldRecord <= nMembers - 1 && !l1stTime; nOldRecord++)
                {
                    c1Sex = (string)aHoh[nOldRecord - 1, 1];
                    c2Sex = RtFunc.__StringEquals(c1Sex, "M") ? "F" : "M";
                    dGetBday = (__Date)aHoh[nOldRecord - 1, 2];
                    if (dToday - dGetBday > 8035)	// 22 yrs
                    {
                        for (nnusem = nOldRecord + 1; nnusem <= nMembers; nnusem++)
                        {
                            if (__Usual.__InexactEquals(aHoh[nnusem - 1, 1], c2Sex))
                            {
                                // nDays is the absolute gap between the two birth dates, in days.
                                nDays = (int)RtFunc.Abs(aHoh[nnusem - 1, 2] - (__Usual)dGetBday);
                                if (nDays < 3652 && (__Usual)dToday - aHoh[nnusem - 1, 2] > 8035)
                                {
                                    int nCol = (RtFunc.__StringEquals(c1Sex, "M") ? MaleField : FemaleField) - 1;
                                    // A nonzero value means this later member is already linked to
                                    // someone of the current member's sex. The household is then
                                    // treated as ambiguous: l1stTime ends both loops and nothing
                                    // is written.
                                    if (aHoh[nnusem - 1, nCol] > 0)
                                    {
                                        l1stTime = true;
                                        break;
                                    }
                                    aHoh[nnusem - 1, nCol] = aHoh[nOldRecord - 1, nCol];
                                }
                            }
                        }
                    }
                }

                if (!l1stTime)    // let's see if there is any possible mates
                {
                    nFemaleAno = nMaleAno = nFemaleRec = nMaleRec = 0;
                    dlastAdd = RtFunc.CToD(CoreFunc.Space(10));
                    cFirstSex = CoreFunc.Space(1);
                    for (nnusem = 1; nnusem <= nMembers; nnusem++)
                    {
                        // Only rows holding both record numbers count, and only those of the first
                        // linked sex found. Among them, the latest birth date wins. For example,
                        // with one man and two linked women born 1950 and 1955, the 1955 row
                        // supplies both record numbers.
                        if (aHoh[nnusem - 1, MaleField - 1] > 0 && aHoh[nnusem - 1, FemaleField - 1] > 0)
                        {
                            c1Sex = (string)aHoh[nnusem - 1, 1];
                            if (RtFunc.Empty(cFirstSex))
                            {
                                cFirstSex = c1Sex;
                            }
                            if (RtFunc.__StringEquals(c1Sex, cFirstSex) && (__Date)aHoh[nnusem - 1, 2] > dlastAdd)
                            {
                                nMaleRec = (int)aHoh[nnusem - 1, MaleField - 1];
                                nFemaleRec = (int)aHoh[nnusem - 1, FemaleField - 1];
                                if (RtFunc.__StringEquals(c1Sex, "M"))
                                {
                                    nMaleAno = (int)aHoh[nnusem - 1, 4];
                                }
                                else
                                {
                                    nFemaleAno = (int)aHoh[nnusem - 1, 4];
                                }
                                dlastAdd = (__Date)aHoh[nnusem - 1, 2];
                            }
                        }
                    }

                    // The chosen row carries both record numbers but only its own FANO. The
                    // partner's FANO is read after moving to the partner's record, so each FHANO
                    // ends up holding the other person's FANO.
                    if (nMaleRec > 0 && nFemaleRec > 0)
                    {
                        if (nMaleAno > 0)
                        {
                            oHousehold.GoTo(nFemaleRec);
                            oHousehold.FIELDPUT(FieldSymbols._fhano, nMaleAno);
                            nFemaleAno = (int)oHousehold.FIELDGET(FieldSymbols._fano);
                            if (RtFunc.Empty(oHousehold.FIELDGET(FieldSymbols._fpref)))
                            {
                                oHousehold.FIELDPUT(FieldSymbols._fpref, "Mrs");
                            }
                            oHousehold.GoTo(nMaleRec);
                            oHousehold.FIELDPUT(FieldSymbols._fhano, nFemaleAno);
                            if (RtFunc.Empty(oHousehold.FIELDGET(FieldSymbols._fpref)))
                            {
                                oHousehold.FIELDPUT(FieldSymbols._fpref, "Mr");
                            }
                        }
                        else
                        {
                            oHousehold.GoTo(nMaleRec);
                            oHousehold.FIELDPUT(FieldSymbols._fhano, nFemaleAno);
                            nMaleAno = (int)oHousehold.FIELDGET(FieldSymbols._fano);
                            if (RtFunc.Empty(oHousehold.FIELDGET(FieldSymbols._fpref)))
                            {
                                oHousehold.FIELDPUT(FieldSymbols._fpref, "Mr");
                            }
                            oHousehold.GoTo(nFemaleRec);
                            oHousehold.FIELDPUT(FieldSymbols._fhano, nMaleAno);
                            if (RtFunc.Empty(oHousehold.FIELDGET(FieldSymbols._fpref)))
                            {
                                oHousehold.FIELDPUT(FieldSymbols._fpref, "Mrs");
                            }
                        }
                        // Counts two records per linked pair for the matched display.
                        nTtlSex = nTtlSex + 2;
                        oDCFxMatched.Buffer = RtFunc.Str2((__Float)nTtlSex, 7);
                        // GoTo moved the cursor, so it returns to nHold, the first record past the
                        // household just handled, before the outer loop continues.
                        oHousehold.GoTo(nHold);
                    }
                }
            }
        }

        oDCFxHelp.Buffer = "Saving Changes";
        // Changes are committed before closing. HH.CDX is then erased because the order was only
        // needed for this run.
        oHousehold.Commit();
        oHousehold.Close();
        CoreFunc.FErase(GLOcDATAPATH + "HH.CDX");
        oDCFxHelp.Buffer = "Finished";
        return true; // MrMrs
    }

    /// <summary>
    /// Builds the description and asks for confirmation. A No closes the window, and the answer is
    /// returned either way.
    /// </summary>
    public virtual __Usual PBInfo(params __Usual[] args)
    {
        string cMsg;
        cMsg = "This program will enter " + "\"Mrs.\"" + " in the prefix fields of certain female records ";

        cMsg += "in households where the system makes an estimation that records are indeed husband and wife.  ";
        cMsg += "That estimation is made from the following logic:" + "\r\n" + "\r\n";
        cMsg += "   1) There are exactly two persons in the household, one man and one woman." + "\r\n" + "\r\n";
        cMsg += "   2) Both persons are at least 22 years old." + "\r\n" + "\r\n";
        cMsg += "   3) The age difference between the two persons is less than 10 years." + "\r\n" + "\r\n";
        cMsg += "As always, make sure that you have backed up your database before proceeding." + "\r\n" + "\r\n";
        cMsg += "IS THE WHAT YOU WANT TO DO?";
        bool lAnswer = YesNoBox(new __Usual[] { cMsg, "What this program does" });
        if (!lAnswer)
        {
            CloseWindow();
        }
        return lAnswer; // PBInfo
    }

    public virtual __Usual PBStart(params __Usual[] args)
    {
        // MrMrs's return value is not checked, so the globals are reopened and the bar hidden
        // whether it finished or stopped early.
        EnableDisableControls(0);
        // The global tables are closed before MrMrs opens MASTER with its own order, and reopened
        // afterwards.
        XCloseTheGlobals(true, 1);
        MrMrs();
        XOpenTheGlobals(1);
        EnableDisableControls(1);
        return __Usual._NIL; // PBStart
    }
}
