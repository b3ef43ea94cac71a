/*
 * Imports a comma-separated transfer file from another system into the local tables. It adds
 * records that are missing, updates records whose local date is older, and shows running tallies
 * for each table. PBStart reads the chosen file into an array of lines, swaps the shared tables
 * for this window's own handles through OpenMainFiles, and passes the lines to ImportRec.
 * ImportRec makes two passes: MASTER lines first, then all other tables. Each change of table name
 * in the first column is a header that must match the local structure before the following lines
 * are looked up with SeekUnique, CheckIvBranchChanges or SeekCode, converted by FillStructArr and
 * written. DispCounter keeps the static tallies that HideEm and Showem hide and show, and
 * XWindowAxit closes the private handles and reopens the shared ones.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;

public partial class ImpTrnWindow : XDataWindow
{
    /// <summary>
    /// Holds the path of the transfer file. EditChange enables the Start button only while this
    /// field has text, and PBStart reads and trims it before opening the file.
    /// </summary>
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBStart;
    protected PushButton oCCPBCancel;
    /// <summary>
    /// PBStart sets this progress bar's range to one through the number of lines read. ImportRec
    /// advances it by one for each header line and each processed data line.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    /// <summary>
    /// Status line: PBStart writes the line count here, ImportRec writes the current table name
    /// with a line or record number and finally "Finished", and XPreShow makes it the help target
    /// of the file name field.
    /// </summary>
    protected XFixedText oDCFxHelp;
    protected FixedText oDCImportFx;
    protected XFixedText oDCFileFx;
    protected XFixedText oDCCheckedFx;
    protected XFixedText oDCSkippedFx;
    protected XFixedText oDCAddedFx;
    protected XFixedText oDCChangedFx;
    protected XFixedText oDCMasFx;
    protected XFixedText oDCFxMasCheck;
    protected XFixedText oDCFxMasSkip;
    protected XFixedText oDCFxMasAdd;
    protected XFixedText oDCFxMasChange;
    protected XFixedText oDCBranchFx;
    protected XFixedText oDCFxBranchCheck;
    protected XFixedText oDCFxBranchSkip;
    protected XFixedText oDCFxBranchAdd;
    protected XFixedText oDCFxBranchChange;

    protected XFixedText oDCFileFx1;
    protected XFixedText oDCCheckedFx1;
    protected XFixedText oDCSkippedFx1;
    protected XFixedText oDCAddedFx1;
    protected XFixedText oDCChangedFx1;

    protected XFixedText oDCCodesFx;
    protected XFixedText oDCFxComCheck;
    protected XFixedText oDCFxComSkip;
    protected XFixedText oDCFxComAdd;
    protected XFixedText oDCFxComChange;

    protected XFixedText oDCCpgFx;
    protected XFixedText oDCFxCpgCheck;
    protected XFixedText oDCFxCpgSkip;
    protected XFixedText oDCFxCpgAdd;
    protected XFixedText oDCFxCpgChange;

    protected XFixedText oDCGlaFx;
    protected XFixedText oDCFxGlaCheck;
    protected XFixedText oDCFxGlaSkip;
    protected XFixedText oDCFxGlaAdd;
    protected XFixedText oDCFxGlaChange;

    protected XFixedText oDCLocFx;
    protected XFixedText oDCFxLocCheck;
    protected XFixedText oDCFxLocSkip;
    protected XFixedText oDCFxLocAdd;
    protected XFixedText oDCFxLocChange;

    protected XFixedText oDCPctFx;
    protected XFixedText oDCFxPctCheck;
    protected XFixedText oDCFxPctSkip;
    protected XFixedText oDCFxPctAdd;
    protected XFixedText oDCFxPctChange;

    protected XFixedText oDCFileFx2;
    protected XFixedText oDCCheckedFx2;
    protected XFixedText oDCSkippedFx2;
    protected XFixedText oDCAddedFx2;
    protected XFixedText oDCChangedFx2;

    protected XFixedText oDCCregFx;

    protected XFixedText oDCFxCregCheck;
    protected XFixedText oDCFxCregSkip;
    protected XFixedText oDCFxCregAdd;
    protected XFixedText oDCFxCregChange;

    protected XFixedText oDCRopnFx;
    protected XFixedText oDCFxRopnCheck;
    protected XFixedText oDCFxRopnSkip;
    protected XFixedText oDCFxRopnAdd;
    protected XFixedText oDCFxRopnChange;

    protected XFixedText oDCEopnFx;
    protected XFixedText oDCFxEopnCheck;
    protected XFixedText oDCFxEopnSkip;
    protected XFixedText oDCFxEopnAdd;
    protected XFixedText oDCFxEopnChange;

    protected XFixedText oDCGopnFx;
    protected XFixedText oDCFxGopnCheck;
    protected XFixedText oDCFxGopnSkip;
    protected XFixedText oDCFxGopnAdd;
    protected XFixedText oDCFxGopnChange;

    protected XFixedText oDCVopnFx;
    protected XFixedText oDCFxVopnCheck;
    protected XFixedText oDCFxVopnSkip;
    protected XFixedText oDCFxVopnAdd;
    protected XFixedText oDCFxVopnChange;

    protected XFixedText oDCWopnFx;
    protected XFixedText oDCFxWopnCheck;
    protected XFixedText oDCFxWopnSkip;
    protected XFixedText oDCFxWopnAdd;
    protected XFixedText oDCFxWopnChange;

    protected XFixedText oDCLogHisFx;
    protected XFixedText oDCFxLogHisCheck;
    protected XFixedText oDCFxLogHisSkip;
    protected XFixedText oDCFxLogHisAdd;
    protected XFixedText oDCFxLogHisChange;

    protected XFixedText oDCNoteFx;
    protected XFixedText oDCFxNoteCheck;
    protected XFixedText oDCFxNoteSkip;
    protected XFixedText oDCFxNoteAdd;
    protected XFixedText oDCFxNoteChange;

    protected XFixedText oDCWdrFx;
    protected XFixedText oDCFxWdrCheck;
    protected XFixedText oDCFxWdrSkip;
    protected XFixedText oDCFxWdrAdd;
    protected XFixedText oDCFxWdrChange;
    protected XPushButton oCCPBSelect;
    /// <summary>
    /// Label and counter that are visible only while ImportRec runs; during the first pass the
    /// counter follows the line being read, and on the second pass the label changes to "Second
    /// Pass" and the counter is cleared before counting again.
    /// </summary>
    protected XFixedText oDCFirstPassFx;
    protected XFixedText oDCFxFirstCounter;

    protected XFixedText oDCFxClientChange;

    protected XFixedText oDCFxClientAdd;
    protected XFixedText oDCFxClientSkip;

    protected XFixedText oDCFxClientCheck;

    protected XFixedText oDCClientFx;

    /// <summary>
    /// Handle on the table named by the current header line, for every table except MASTER and
    /// IVBRANCH. ImportRec closes and reopens it at each such header, and SeekUnique and SeekCode
    /// need it to be open before they are called.
    /// </summary>
    private XUseFile oIvServer;
    /// <summary>
    /// MASTER table opened by OpenMainFiles with the "ID" order active. SeekUnique seeks
    /// identifying numbers in it, and ImportRec reads its date and client number fields after a
    /// match.
    /// </summary>
    private XUseFile oIvMaster;
    /// <summary>
    /// IVBRANCH table. CheckIvBranchChanges finds records in it by walking from the top, and
    /// ImportRec writes its fields directly instead of going through UpdateRec.
    /// </summary>
    private XUseFile oIvBranch;
    /// <summary>
    /// Native handle of the transfer file, used only between FOpen2 and FClose inside PBStart.
    /// </summary>
    private unsafe void* pHandle;
    /// <summary>
    /// List of two-element rows, each a remote client code padded to 7 characters and the matching
    /// local client number formatted to width 7. ImportRec empties it at the start, and SeekUnique
    /// and the MASTER branch of ImportRec append to it.
    /// </summary>
    private __Array aFileNum;
    /// <summary>
    /// Tallies for the table block currently being imported. Being static, they are shared by every
    /// instance of this window, and DispCounter resets all four when it is told a new block has
    /// started.
    /// </summary>
    internal static uint CheckCount;
    internal static uint SkipCount;
    internal static uint AddCount;
    internal static uint ChangeCount;

    /// <summary>
    /// Writes the values held in the fifth column of a structure array to the current record of
    /// oServer, then deletes or recalls that record. Rows are read from the third onward while
    /// field numbers start at 1, so with 5 rows, rows 3, 4 and 5 go to fields 1, 2 and 3.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aStruct", "oServer" })]
    public virtual __Usual Arr2Rec(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual aStruct = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
        // The length counts the first two rows as well, even though the loop below never writes
        // them.
        uint nLen = ALen((__Array)aStruct);
        uint nField = 0;
        // Starting at row 3 leaves the first two rows unwritten; an array with fewer than three
        // rows writes nothing but still reaches the delete or recall step.
        for (uint j = 3; j <= nLen; j++)
        {
            nField++;
            __Usual xRecOut = ((__Array)aStruct)[(int)j - 1, 4];
            __InternalSend(oServer, "FIELDPUT", new __Usual[] { nField, xRecOut });
        }
        // The element at index 1 acts as the delete marker: "*" deletes the record, and any other
        // value undeletes a record that is currently marked deleted.
        if (__Usual.__InexactEquals(((IIndexer)aStruct)[1], "*"))
        {
            __InternalSend(oServer, "Delete", new __Usual[0]); // Used here instead of in UpdateRec() because you need to delete after adding - otherwise indices can be goofed up, e.g. duplicating claims on Alt ID unique index
        }
        else
        {
            // Recall only matters when the server can stand on deleted records, which is the case
            // while ImportRec runs, since PBStart calls it with SetDeleted(false).
            if ((bool)IVarGet(__Usual.ToObject(oServer), "Deleted"))
            {
                __InternalSend(oServer, "Recall", new __Usual[0]);
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nNumber", "cDT", "lChange", "lSkip" })]
    public virtual __Usual CheckIvBranchChanges(params __Usual[] args)
    {
        // Checks in IVBRANCH for the Identifying Number nNumber.
        // If found and the date field is prior to cDT, it will set lChange := TRUE (logical) and return the current
        // record number.  If the record is found but not dated earlier than cDT, it sets lSkip := TRUE.
        // If nothing is changed, it returns 0.
        int nArgs = args != null ? args.Length : 0;
        __Usual nNumber = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cDT = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual lChange = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual lSkip = nArgs >= 4 ? args[3] : __Usual._NIL;
        try
        {
            // k stays 0 unless an older match is found. The loop does not stop at the first match,
            // so with several records sharing the number, k ends as the last older one and both
            // flags can end up true.
            uint k = 0;
            oIvBranch.GoTop();
            // Walks the whole table for every IVBRANCH import line, so the time taken grows with
            // the table size times the number of such lines.
            while (!oIvBranch.EoF)
            {
                // Inexact comparison of the stored number with the number taken from the import
                // line.
                if (__Usual.__InexactEquals(oIvBranch.FIELDGET(FieldSymbols._f20number), nNumber))
                {
                    // A record dated exactly cDT does not count as older, so it sets lSkip;
                    // ImportRec then leaves the line alone even if another match has set lChange.
                    if (oIvBranch.FIELDGET(FieldSymbols.Fdt) < cDT)   // Change the record
                    {
                        k = (uint)oIvBranch.RecNo;
                        lChange = true;
                    }
                    else
                    {
                        lSkip = true;
                    }
                }
                oIvBranch.Skip(1);
            }
            return k;
        }
        finally
        {
            // Writing back into args is how the caller receives the flags, reading them from the
            // same array it passed in; the finally block does this even if the scan throws.
            if (nArgs >= 3)
            {
                args[2] = lChange;
                if (nArgs >= 4)
                {
                    args[3] = lSkip;
                }
            }
        }
    }

    /// <summary>
    /// Updates the on-screen tallies for one import line. cFile picks the row of labels, the check
    /// count always rises, and at most one of skip, add or change rises, in that order of priority;
    /// a line with lSkip and lChange both true counts only as a skip. A cFile that matches no
    /// branch changes nothing apart from the reset.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cFile", "lNew", "lSkip", "lAdd", "lChange" })]
    public virtual __Usual DispCounter(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cFile = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual lNew = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual lSkip = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual lAdd = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual lChange = nArgs >= 5 ? args[4] : __Usual._NIL;
        uint nCounter;

        // ImportRec passes lNew true on the first data line after each header, so counts restart
        // for each block of lines; a table whose lines appear in two separate blocks shows only
        // the later block's counts.
        if ((bool)lNew)
        {
            CheckCount = 0;
            SkipCount = 0;
            AddCount = 0;
            ChangeCount = 0;
        }

        if (__Usual.__InexactEquals(cFile, "MASTER"))
        {
            nCounter = ++CheckCount;
            // Str2 with width 7 right-aligns the number in seven characters so the counter columns
            // line up.
            oDCFxMasCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxMasSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxMasAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxMasChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "IVBRANCH"))
        {
            nCounter = ++CheckCount;
            oDCFxBranchCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxBranchSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxBranchAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxBranchChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "COM"))
        {
            nCounter = ++CheckCount;
            oDCFxComCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxComSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxComAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxComChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "CPG"))
        {
            nCounter = ++CheckCount;
            oDCFxCpgCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxCpgSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxCpgAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxCpgChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "GLA"))
        {
            nCounter = ++CheckCount;
            oDCFxGlaCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxGlaSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxGlaAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxGlaChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "LOC"))
        {
            nCounter = ++CheckCount;
            oDCFxLocCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxLocSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxLocAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxLocChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "PCT"))
        {
            nCounter = ++CheckCount;
            oDCFxPctCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxPctSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxPctAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxPctChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "CREG"))
        {
            nCounter = ++CheckCount;
            oDCFxCregCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxCregSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxCregAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxCregChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "ROPN"))
        {
            nCounter = ++CheckCount;
            oDCFxRopnCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxRopnSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxRopnAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxRopnChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "EOPN"))
        {
            nCounter = ++CheckCount;
            oDCFxEopnCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxEopnSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxEopnAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxEopnChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "GOPN"))
        {
            nCounter = ++CheckCount;
            oDCFxGopnCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxGopnSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxGopnAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxGopnChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "VOPN"))
        {
            nCounter = ++CheckCount;
            oDCFxVopnCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxVopnSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxVopnAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxVopnChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "WOPN"))
        {
            nCounter = ++CheckCount;
            oDCFxWopnCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxWopnSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxWopnAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxWopnChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "LOGHIS"))
        {
            nCounter = ++CheckCount;
            oDCFxLogHisCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxLogHisSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxLogHisAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxLogHisChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "NOTE"))
        {
            nCounter = ++CheckCount;
            oDCFxNoteCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxNoteSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxNoteAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxNoteChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "MASTR2")) // WDRMAST is the database,  "MASTR2" is the cFile value
        {
            nCounter = ++CheckCount;
            oDCFxWdrCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxWdrSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxWdrAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxWdrChange.Buffer = Str2(nCounter, 7);
            }
        }
        else if (__Usual.__InexactEquals(cFile, "MASSUP")) // Client Superbill
        {
            nCounter = ++CheckCount;
            oDCFxClientCheck.Buffer = Str2(nCounter, 7);

            if (__Usual.__InexactEquals(lSkip, true))
            {
                nCounter = ++SkipCount;
                oDCFxClientSkip.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lAdd, true))
            {
                nCounter = ++AddCount;
                oDCFxClientAdd.Buffer = Str2(nCounter, 7);
            }
            else if (__Usual.__InexactEquals(lChange, true))
            {
                nCounter = ++ChangeCount;
                oDCFxClientChange.Buffer = Str2(nCounter, 7);
            }
        }
        // Always returns NIL; the only outputs are the static counters and the label buffers.
        return __Usual._NIL;
    }

    /// <summary>
    /// Keeps the Start button enabled only while the file name field holds text, reacting to edits
    /// in that one control.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oControlEvent = nArgs >= 1 ? args[0] : __Usual._NIL;
        object oControl;
        // The control comes from the event's Control property; a NIL event yields no control
        // object.
        oControl = __Usual.ToObject(oControlEvent == __Usual._NIL ? default(__Usual) : IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        // Base handling runs before the lSkipEdit check, so it happens even when this window's own
        // reaction is suppressed.
        base.EditChange(oControlEvent);
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        // Only the file name field is watched; edits to any other control leave the Start button
        // as it is.
        if ((__Symbol)IVarGet(oControl, "NameSym") == FieldSymbols._filenamesle)
        {
            if (Empty(oDCFileNameSLE.Buffer))
            {
                oCCPBStart.Disable();
            }
            else
            {
                oCCPBStart.Enable();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Converts one import line into typed values stored as a fifth column in each structure row.
    /// Row i takes line column i + 2, skipping the table name and the delete marker, so row 1 gets
    /// the third column. Types: C keeps the text, N goes through Val, D through SToD, and L is true
    /// when the text occurs inside "TYX". Rows of any other type keep the default that ImportRec
    /// appended at the header.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aStruct", "aTemArr" })]
    public virtual __Usual FillStructArr(params __Usual[] args)
    {
        // Take the string array passed and set up the array
        // For the record structure array (ex. CliStructArray)
        int nArgs = args != null ? args.Length : 0;
        __Usual aStruct = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual aTemArr = nArgs >= 2 ? args[1] : __Usual._NIL;
        uint nLen = ALen((__Array)aStruct);
        // Requires the line to have at least nLen + 2 columns; ImportRec checks the column count
        // against the structure only on the header line.
        for (uint i = 1; i <= nLen; i++)
        {
            // Example: an N row with the text "12.50" stores 12.5, and a D row expects eight
            // digits in year, month, day order, as SToD reads them.
            if (__Usual.__InexactEquals(((__Array)aStruct)[(int)i - 1, 1], "C"))
            {
                ((__Array)aStruct)[(int)i - 1, 4] = ((IIndexer)aTemArr)[(int)i + 1];
            }
            else if (__Usual.__InexactEquals(((__Array)aStruct)[(int)i - 1, 1], "N"))
            {
                ((__Array)aStruct)[(int)i - 1, 4] = Val((string)((IIndexer)aTemArr)[(int)i + 1]);
            }
            else if (__Usual.__InexactEquals(((__Array)aStruct)[(int)i - 1, 1], "D"))
            {
                ((__Array)aStruct)[(int)i - 1, 4] = SToD((string)((IIndexer)aTemArr)[(int)i + 1]);
            }
            else if (__Usual.__InexactEquals(((__Array)aStruct)[(int)i - 1, 1], "L"))
            {
                ((__Array)aStruct)[(int)i - 1, 4] = Instr((string)((IIndexer)aTemArr)[(int)i + 1], "TYX");
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Hides every tally label and counter, including the first-pass label and counter that Showem
    /// leaves alone; XPreShow calls it so the tallies stay hidden until PBStart calls Showem.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideEm(params __Usual[] args)
    {
        // Hides the display of tallies.

        oDCFirstPassFx.Hide();
        oDCFxFirstCounter.Hide();
        oDCFileFx.Hide();
        oDCCheckedFx.Hide();
        oDCSkippedFx.Hide();
        oDCAddedFx.Hide();
        oDCChangedFx.Hide();
        oDCMasFx.Hide();
        oDCFxMasCheck.Hide();
        oDCFxMasSkip.Hide();
        oDCFxMasAdd.Hide();
        oDCFxMasChange.Hide();
        oDCBranchFx.Hide();
        oDCFxBranchCheck.Hide();
        oDCFxBranchSkip.Hide();
        oDCFxBranchAdd.Hide();
        oDCFxBranchChange.Hide();

        oDCFileFx1.Hide();
        oDCCheckedFx1.Hide();
        oDCSkippedFx1.Hide();
        oDCAddedFx1.Hide();
        oDCChangedFx1.Hide();

        oDCCodesFx.Hide();
        oDCFxComCheck.Hide();
        oDCFxComSkip.Hide();
        oDCFxComAdd.Hide();
        oDCFxComChange.Hide();

        oDCCpgFx.Hide();
        oDCFxCpgCheck.Hide();
        oDCFxCpgSkip.Hide();
        oDCFxCpgAdd.Hide();
        oDCFxCpgChange.Hide();

        oDCGlaFx.Hide();
        oDCFxGlaCheck.Hide();
        oDCFxGlaSkip.Hide();
        oDCFxGlaAdd.Hide();
        oDCFxGlaChange.Hide();

        oDCLocFx.Hide();
        oDCFxLocCheck.Hide();
        oDCFxLocSkip.Hide();
        oDCFxLocAdd.Hide();
        oDCFxLocChange.Hide();

        oDCPctFx.Hide();
        oDCFxPctCheck.Hide();
        oDCFxPctSkip.Hide();
        oDCFxPctAdd.Hide();
        oDCFxPctChange.Hide();

        oDCFileFx2.Hide();
        oDCCheckedFx2.Hide();
        oDCSkippedFx2.Hide();
        oDCAddedFx2.Hide();
        oDCChangedFx2.Hide();

        oDCCregFx.Hide();

        oDCFxCregCheck.Hide();
        oDCFxCregSkip.Hide();
        oDCFxCregAdd.Hide();
        oDCFxCregChange.Hide();

        oDCRopnFx.Hide();
        oDCFxRopnCheck.Hide();
        oDCFxRopnSkip.Hide();
        oDCFxRopnAdd.Hide();
        oDCFxRopnChange.Hide();

        oDCEopnFx.Hide();
        oDCFxEopnCheck.Hide();
        oDCFxEopnSkip.Hide();
        oDCFxEopnAdd.Hide();
        oDCFxEopnChange.Hide();

        oDCGopnFx.Hide();
        oDCFxGopnCheck.Hide();
        oDCFxGopnSkip.Hide();
        oDCFxGopnAdd.Hide();
        oDCFxGopnChange.Hide();

        oDCVopnFx.Hide();
        oDCFxVopnCheck.Hide();
        oDCFxVopnSkip.Hide();
        oDCFxVopnAdd.Hide();
        oDCFxVopnChange.Hide();

        oDCWopnFx.Hide();
        oDCFxWopnCheck.Hide();
        oDCFxWopnSkip.Hide();
        oDCFxWopnAdd.Hide();
        oDCFxWopnChange.Hide();

        oDCLogHisFx.Hide();
        oDCFxLogHisCheck.Hide();
        oDCFxLogHisSkip.Hide();
        oDCFxLogHisAdd.Hide();
        oDCFxLogHisChange.Hide();

        oDCNoteFx.Hide();
        oDCFxNoteCheck.Hide();
        oDCFxNoteSkip.Hide();
        oDCFxNoteAdd.Hide();
        oDCFxNoteChange.Hide();

        oDCWdrFx.Hide();
        oDCFxWdrCheck.Hide();
        oDCFxWdrSkip.Hide();
        oDCFxWdrAdd.Hide();
        oDCFxWdrChange.Hide();

        oDCClientFx.Hide();
        oDCFxClientCheck.Hide();
        oDCFxClientSkip.Hide();
        oDCFxClientAdd.Hide();
        oDCFxClientChange.Hide();
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the import over the lines. It returns true when it reaches the end, and false when a
    /// structure check fails, a table cannot be opened or the abort flag is set. Pass 1 handles
    /// only lines whose first column is MASTER and pass 2 every other line, so all MASTER lines are
    /// applied before any other table's lines. Each change of table name in column 1 marks a header
    /// line naming the columns that follow.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aLines" })]
    public virtual __Usual ImportRec(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual aLines = nArgs >= 1 ? args[0] : __Usual._NIL;
        uint nLines;
        uint nStart;
        uint i;
        string cDataFile = "";
        string cFieldName = "";
        string cmddde = "";
        string cTemp = "";
        bool lSkip = false;
        bool lAdd = false;
        bool lChange = false;
        bool lNew = false;
        bool lDelete = false;
        bool lMatch;
        uint nArrSize = 0;
        uint j;
        uint nNumber;
        uint nClient = 0;
        __Array aTemArr;
        string cPrev;
        __Array aStructureDec;
        uint nKeyField;
        uint nCodeField;
        uint nCodeOffset = 0;
        uint nCompCode;
        uint nCompOffset = 0;
        uint nDescFld;
        uint nFNameFld;
        uint nMNameFld;
        uint nLNameFld;
        uint nSuffFld;
        uint nAddrFld = 0;
        uint nCityFld = 0;
        uint nStateFld = 0;
        uint nZipFld = 0;
        int nde = 0;
        byte pass;
        string cKey = "";
        string cDT = "";

        nLines = ALen((__Array)aLines);
        // Restarted empty for each import, so pairs from an earlier run in this window do not
        // carry over.
        aFileNum = new __Array(new __Usual[0]);
        aStructureDec = new __Array(new __Usual[0]);
        nKeyField = 0;
        nCodeField = 0;
        nCompCode = 0;
        nDescFld = 0;
        nFNameFld = 0;
        nMNameFld = 0;
        nLNameFld = 0;
        nSuffFld = 0;
        // Three spaces do not match a table name, so the first matching line read is treated as a
        // header.
        cPrev = Space(3);
        // Shown here rather than in Showem, so the pass counter appears only while lines are being
        // processed; both are hidden again at the end.
        oDCFirstPassFx.Show();
        oDCFxFirstCounter.Show();
        for (pass = 1; pass <= 2; pass++)
        {
            // Reset each pass; in the first pass it is set to one less than the first MASTER line,
            // so the displayed counter starts at that line's number.
            nClient = 0;
            nStart = 1;
            if (pass == 2)
            {
                oDCFirstPassFx.Buffer = "Second Pass";
                oDCFxFirstCounter.Buffer = Space(0);
            }
            else
            {
                // Finds the first line beginning with MASTER; lines before it are not read in pass
                // 1. If there is none, nStart stays 1 and the pass reads every line without a
                // match.
                for (i = 1; i <= nLines; i++)
                {
                    if (__StringEquals(SubStr(((IIndexer)aLines)[(int)i - 1], 1, 6), "MASTER"))
                    {
                        nStart = i;
                        nClient = i - 1;
                        break;
                    }
                }
            }
            i = nStart;
            // i also advances inside the loop body, because a header line consumes the line after
            // it.
            while (i <= nLines)
            {
                // Lets pending window messages run on each line, so the display repaints and
                // lAbortWindow can change during a long import.
                DoEvents();
                cTemp = (string)((IIndexer)aLines)[(int)i - 1];
                // Splits the line on commas: column 1 is the table name, column 2 the delete
                // marker, and the rest are field values, or field names on a header line.
                aTemArr = XComma2Array(cTemp, false, 0);
                // Cleared on every line, so only the first data line after a header resets the
                // tallies.
                lNew = false;
                // Counts every line read, whether or not it matches the current pass.
                oDCFxFirstCounter.Buffer = Str2(++nClient, 4);

                // Empty lines never match; pass 1 accepts only MASTER lines and pass 2 only the
                // rest.
                if (Empty(aTemArr) || (pass == 1 && !__Usual.__InexactEquals(aTemArr[0], "MASTER")) || (pass == 2 && __Usual.__InexactEquals(aTemArr[0], "MASTER")))
                {
                    lMatch = false;
                }
                else
                {
                    lMatch = true;
                }
                if (lMatch)
                {
                    cDataFile = (string)aTemArr[0];
                    // An asterisk in column 2 marks the record for deletion; the flag is passed on
                    // to UpdateRec.
                    lDelete = __Usual.__InexactEquals(aTemArr[1], "*");
                    // A new table name starts a block: this line is the header and the data begins
                    // on the next line. Lines for one table must therefore be contiguous and
                    // preceded by a header, and cPrev carries over from pass 1 into pass 2.
                    if (cDataFile != cPrev)
                    {
                        cPrev = cDataFile;
                        // The local structure is read from the table's .KSH file; each row holds
                        // the field name at index 0 and the type letter at index 1.
                        aStructureDec = XFileStructureArray(cDataFile + ".KSH");
                        // The array carries the current positions in and receives the new ones,
                        // because XFieldPos writes its results back into the array it is given.
                        __Usual[] aFieldPos = new __Usual[] { cDataFile, aStructureDec, nDescFld, nFNameFld, nMNameFld, nLNameFld, nSuffFld, nAddrFld, nCityFld, nStateFld, nZipFld, nKeyField };
                        XFieldPos(aFieldPos);
                        nDescFld = (uint)aFieldPos[2];
                        nFNameFld = (uint)aFieldPos[3];
                        nMNameFld = (uint)aFieldPos[4];
                        nLNameFld = (uint)aFieldPos[5];
                        nSuffFld = (uint)aFieldPos[6];
                        nAddrFld = (uint)aFieldPos[7];
                        nCityFld = (uint)aFieldPos[8];
                        nStateFld = (uint)aFieldPos[9];
                        nZipFld = (uint)aFieldPos[10];
                        nKeyField = (uint)aFieldPos[11];
                        lNew = true;
                        // The header has two leading columns, the table name and the marker, so
                        // its field count is its length minus 2.
                        nArrSize = ALen(aTemArr) - 2;
                        // A length mismatch stops the whole import with false, which makes PBStart
                        // close the window; lines handled before this point stay written.
                        if (nArrSize != ALen(aStructureDec))
                        {
                            MsgBox("The file structure length of " + cDataFile + ".KSH (" + LTrim(Str2(nArrSize, 3)) + ") is different from the import file (" + LTrim(Str2(ALen(aStructureDec), 3)) + ").  Either the host or the remote system is using an older version.  The program cannot continue.", "Invalid File Structures");
                            return false;
                        }

                        // Set up positions of lookup fields
                        // ************************
                        nCodeField = 0;
                        nCodeOffset = 0;
                        nCompCode = 0;
                        nCompOffset = 0;
                        nKeyField = AScan(aStructureDec, new CodeBlock(x => RTrim((string)((IIndexer)x)[0]) == "FQ", " { |x| RTrim(x[1]) == \"FQ\" }"));	// find identifying number field in the unique key field table
                        // The first field name decides which columns serve as the code and company
                        // lookups below; Instr tests whether the name occurs within the
                        // slash-separated list.
                        cFieldName = RTrim((string)aStructureDec[0, 0]);

                        // Find and define pertinent fields for lookups
                        if (Instr(cFieldName, "FTYPE/FKEY/NKEY/FDEP"))
                        {
                            nCodeField = 3;
                            nCompCode = 4;
                        }
                        else if (Instr(cFieldName, "FANO/OANO/FCODE/F20NUMBER/PREC_CODE/F17ANO"))
                        {
                            nCompCode = 3;   // ANO fields are in the FILOID.DBFs
                        }
                        else if (__StringEquals(cDataFile, "CREG"))
                        {
                            nCompCode = 5;
                        }
                        // The offsets are the same positions shifted back by 2 for UpdateRec; for
                        // example, nCodeField 3 and nCompCode 4 give offsets 1 and 2.
                        if (nCodeField != 0)
                        {
                            nCodeOffset = nCodeField - 2;	// set up for use of array passed from outside FILEUTIL
                        }
                        if (nCompCode != 0)
                        {
                            nCompOffset = nCompCode - 2;	// set up for use of array passed from outside FILEUTIL
                        }

                        // (Arrays passed from the remote system are 2 positions longer than they need to be.  This sets up nCodeField, etc.
                        //  to refer to the array positions passed by the remote system.  There's no need for the first 2.)
                        if (nDescFld != 0)
                        {
                            nDescFld = nDescFld + 2;
                        }
                        if (nKeyField != 0)
                        {
                            // Shifts the 1-based structure position to a line column by adding the
                            // two leading columns. If FQ is the 5th field, nKeyField becomes 7,
                            // cKey is read from column 7, and the date from column 8, the field
                            // after FQ.
                            nKeyField = nKeyField + 2;
                        }

                        // Compares each header column from column 3 onward with the local field
                        // name at the same position, and any difference stops the import. Each
                        // matching row also gets a blank default of its type as a fifth element,
                        // which FillStructArr later overwrites.
                        for (j = 3; j <= nArrSize + 2; j++)
                        {
                            cFieldName = RTrim((string)aStructureDec[(int)j - 3, 0]);
                            if (__Usual.__InexactNotEquals(cFieldName, aTemArr[(int)j - 1]))
                            {
                                MsgBox(cFieldName + " " + (string)aTemArr[(int)j - 1] + "  The fields in the data file " + cDataFile + ".KSH are different from the import file.  Both the host and remote systems should be on the same version.  The program cannot continue.", "Invalid File Structures");
                                return false;
                            }
                            // Defaults: empty text for C, false for L, an empty date for D and 0
                            // for N.
                            if (__Usual.__InexactEquals(aStructureDec[(int)j - 3, 1], "C"))
                            {
                                AAdd((__Array)aStructureDec[(int)j - 3], Space(0));
                            }
                            else if (__Usual.__InexactEquals(aStructureDec[(int)j - 3, 1], "L"))
                            {
                                AAdd((__Array)aStructureDec[(int)j - 3], false);
                            }
                            else if (__Usual.__InexactEquals(aStructureDec[(int)j - 3, 1], "D"))
                            {
                                AAdd((__Array)aStructureDec[(int)j - 3], CToD(Space(10)));
                            }
                            else if (__Usual.__InexactEquals(aStructureDec[(int)j - 3, 1], "N"))
                            {
                                AAdd((__Array)aStructureDec[(int)j - 3], 0);
                            }
                        }
                        // MASTER and IVBRANCH use the handles that OpenMainFiles keeps open; every
                        // other table gets oIvServer reopened for its block.
                        if (cDataFile != "IVBRANCH" && cDataFile != "MASTER")
                        {
                            if (oIvServer != null)
                            {
                                oIvServer.Close();
                            }
                            oIvServer = new XUseFile(cDataFile, cDataFile, false, false, 7);
                            // A missing "ID" order means the index is unusable, so it is rebuilt
                            // with XCdxfile and the table is reopened before use.
                            if (__Usual.__InexactEquals(oIvServer.XOrderNo("ID"), 0))
                            {
                                // The index for this dataset is destroyed - Rebuild
                                oIvServer.Close();
                                XCdxfile(cDataFile, 2);
                                oIvServer = new XUseFile(cDataFile, cDataFile, false, false, 7);
                            }
                            if (!oIvServer.Used)
                            {
                                MsgBox("Couldn't open " + cDataFile + ".KSH", "Aborting program.");
                                return false;
                            }
                            // SeekUnique and SeekCode each set their own order before seeking, so
                            // this only fixes the starting order.
                            oIvServer.SetOrder("ID");
                        }
                        // Shows the table name and the line number of its header.
                        oDCFxHelp.Buffer = cDataFile + Str2(i, 5);
                        // Moves past the header; the next line is parsed below and handled as the
                        // block's first data line in this same iteration.
                        i++;
                        oDCPrintBar.Advance(1);
                        // A header on the last line returns true at once, which ends the import
                        // without running any remaining pass.
                        if (i > nLines)
                        {
                            return true;
                        }
                        else
                        {
                            // Get next import line
                            cTemp = (string)((IIndexer)aLines)[(int)i - 1];
                            aTemArr = XComma2Array(cTemp, false, 0);
                        }
                    }
                    // Cleared for every data line; the lookups below set them through their
                    // argument arrays.
                    lSkip = false;
                    lAdd = false;
                    lChange = false;
                    // A line with fewer than nKeyField - 2 columns stops the import; for example,
                    // with nKeyField 7 a line of fewer than 5 columns is rejected.
                    if (nKeyField > 0 && ALen(aTemArr) < nKeyField - 2)
                    {
                        MsgBox(Str2(ALen(aTemArr), 3) + Str2(nKeyField - 2, 3), cDataFile + " file structure problem");
                        return false;
                    }
                    // IVBRANCH lines are matched by their first field value read as a number and
                    // by their last column as the date.
                    if (__StringEquals(cDataFile, "IVBRANCH"))
                    {
                        // The third column, the first field value, is read as the number to find.
                        nNumber = (uint)Val((string)aTemArr[2]);
                        cDT = (string)aTemArr[(int)ALen(aTemArr) - 1];
                        __Usual[] aBranchArgs = new __Usual[] { nNumber, cDT, lChange, lSkip };
                        nde = (int)CheckIvBranchChanges(aBranchArgs);
                        lChange = (bool)aBranchArgs[2];
                        lSkip = (bool)aBranchArgs[3];
                    }
                    else if (nKeyField != 0)
                    {
                        // cKey is the identifying number and cDT the column right after it; cmddde
                        // is the company code column when the table has one.
                        cKey = (string)aTemArr[(int)nKeyField - 1];
                        cDT = (string)aTemArr[(int)nKeyField];
                        if (nCompCode != 0)
                        {
                            cmddde = (string)aTemArr[(int)nCompCode - 1];
                        }
                        else
                        {
                            // Tables without a company column pass seven spaces as the company
                            // value.
                            cmddde = Space(7);
                        }
                        // The flags go in and come back through the same array, because SeekUnique
                        // writes them into args before returning.
                        __Usual[] aUniqueArgs = new __Usual[] { cDataFile, cmddde, cKey, cDT, lChange, lSkip };
                        nde = (int)SeekUnique(aUniqueArgs);
                        lChange = (bool)aUniqueArgs[4];
                        lSkip = (bool)aUniqueArgs[5];
                    }

                    // A skipped line leaves the tables untouched but is still counted by
                    // DispCounter below.
                    if (!lSkip)
                    {
                        // When nothing is found by number, code tables try their own code indexes
                        // and MASTER tries ChangeAdd with the name and address columns; a result
                        // that is still 0 means the line is added.
                        if (nde == 0)
                        {
                            if (Instr(cDataFile, "COM/CPG/GLA/LOC/"))
                            {
                                __Usual[] aCodeArgs = new __Usual[] { cDataFile, cDT, aTemArr, nCodeField, nCompCode, lChange, lSkip };
                                // nCodeField and nCompCode are passed as raw line positions
                                // without the +2 shift, so position 3 reads the third column, the
                                // first field value.
                                nde = (int)SeekCode(aCodeArgs);	// Special lookups for COM, CPG, GLA, LOC
                                lChange = (bool)aCodeArgs[5];
                                lSkip = (bool)aCodeArgs[6];
                            }
                            else
                            {
                                if (cDataFile != "IVBRANCH")
                                {
                                    if (__StringEquals(cDataFile, "MASTER"))
                                    {
                                        // Positions from XFieldPos are 1-based structure rows;
                                        // adding 1 turns them into 0-based indexes into the line,
                                        // which has two leading columns, so structure row 4 reads
                                        // line column 6.
                                        nde = ChangeAdd(oIvMaster, (string)aTemArr[(int)nCodeField + 1], (string)aTemArr[(int)nFNameFld + 1], (string)aTemArr[(int)nMNameFld + 1], (string)aTemArr[(int)nLNameFld + 1], (string)aTemArr[(int)nSuffFld + 1], (string)aTemArr[(int)nAddrFld + 1], (string)aTemArr[(int)nCityFld + 1], (string)aTemArr[(int)nStateFld + 1], (string)aTemArr[(int)nZipFld + 1], "", "", false, "NAME");
                                    }
                                }
                            }
                            if (nde == 0)
                            {
                                lAdd = true;
                            }
                        }
                        // Runs for any MASTER match, whether from SeekUnique or ChangeAdd, and
                        // repeats the date test with the local record in view.
                        if (nde > 0 && __StringEquals(cDataFile, "MASTER"))
                        {
                            oIvMaster.GoTo(nde);
                            // Here a record with the same date counts as a change, unlike in
                            // SeekUnique, where the same date skips; lines skipped there never
                            // reach this point.
                            if (oIvMaster.FIELDGET(FieldSymbols.Fdt) > cDT)
                            {
                                lSkip = true;
                            }
                            else
                            {
                                lChange = true;
                            }
                            // Records the pair of remote client code (column nCompCode, padded to
                            // 7) and local client number for this match.
                            AAdd(aFileNum, new __Array(new __Usual[] { PadL(aTemArr[(int)nCompCode - 1], 7, " "), Str2((__Float)oIvMaster.FIELDGET(FieldSymbols._fano), 7) }));
                        }
                        // Writes happen only for adds or changes that were not later marked as
                        // skipped.
                        if (lAdd || lChange)
                        {
                            if (!lSkip)
                            {
                                // Record number 0 tells both write paths below to append instead
                                // of updating.
                                if (lAdd)
                                {
                                    nde = 0;
                                }
                                // The line's values are loaded into the structure's fifth column
                                // before either write path reads them.
                                FillStructArr(aStructureDec, aTemArr);
                                if (cDataFile == "IVBRANCH")
                                {
                                    // Appending locks the new record, while updating moves to the
                                    // found record and locks it; both end with RecUnLockCommit
                                    // after every field is stored in structure order.
                                    if (nde == 0)
                                    {
                                        oIvBranch.LockAppend();
                                    }
                                    else
                                    {
                                        oIvBranch.GoTo(nde);
                                        oIvBranch.RecLock();
                                    }
                                    nArrSize = ALen(aStructureDec);
                                    for (j = 1; j <= nArrSize; j++)
                                    {
                                        oIvBranch.FIELDPUT(j, aStructureDec[(int)j - 1, 4]);
                                    }
                                    oIvBranch.RecUnLockCommit();
                                }
                                else
                                {
                                    // MASTER and other tables go through UpdateRec with the code
                                    // offsets, the delete flag and their own handle.
                                    if (cDataFile == "MASTER")
                                    {
                                        UpdateRec(nde, cDataFile, nCodeOffset, nCompOffset, aStructureDec, oIvMaster, lDelete);
                                    }
                                    else
                                    {
                                        // Shows the table name and the record number being
                                        // written, 0 for an append.
                                        oDCFxHelp.Buffer = cDataFile + Str2(nde, 5);
                                        UpdateRec(nde, cDataFile, nCodeOffset, nCompOffset, aStructureDec, oIvServer, lDelete);
                                    }
                                }
                            }
                        }
                    }
                    // Called for every matched data line, including skipped ones, so the check
                    // count equals the number of data lines looked at.
                    DispCounter(cDataFile, lNew, lSkip, lAdd, lChange);	// updates counters
                    oDCPrintBar.Advance(1);
                }
                // Checked after each line, matched or not; returning false makes PBStart close the
                // window.
                if (lAbortWindow)
                {
                    return false;
                }
                i++;
            }
        }
        // Reached only after both passes finish.
        oDCFirstPassFx.Hide();
        oDCFxFirstCounter.Hide();
        oDCFxHelp.Buffer = "Finished";
        return true;
    }

    /// <summary>
    /// Opens IVBRANCH and MASTER for the import and returns false if either cannot be used. MASTER
    /// gets its index rebuilt when its "ID" order is missing, and "ID" is then made the active
    /// order so that SeekUnique can find identifying numbers.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenMainFiles(params __Usual[] args)
    {
        oIvBranch = new XUseFile("IVBRANCH", " ", false, false, 7);
        if (!oIvBranch.Used)
        {
            return false;
        }
        oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        if (__Usual.__InexactEquals(oIvMaster.XOrderNo("ID"), 0))
        {
            oIvMaster.Close();
            XCdxfile("MASTER", 2);
            oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
        }
        // The usable check comes after the possible rebuild, so a table that fails to reopen is
        // still reported.
        if (!oIvMaster.Used)
        {
            return false;
        }
        oIvMaster.SetOrder("ID");

        return true;
    }

    /// <summary>
    /// Lets the user pick a TRN file from the transfer folder, copies the chosen name into the file
    /// name field, then releases the dialog.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        OpenDialog oFileDialog;

        oFileDialog = new OpenDialog(this, GLOcTRANPATH + "*.TRN");
        oFileDialog.Show();
        oDCFileNameSLE.Buffer = oFileDialog.FileName;
        oFileDialog.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Start button handler: after a backup warning, it reads the whole transfer file into memory,
    /// swaps the shared tables for this window's own handles, runs ImportRec and reports the
    /// result. The buttons and the file name field are not enabled again here, and the window is
    /// closed when the import returns false.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBStart(params __Usual[] args)
    {
        uint nLines = 0;
        __Array aLines;
        string cFile = "";
        string cLine = "";
        bool lReturn;
        string cMessage = "";
        bool lSetAnsi;
        string cReadLine = "";

        cMessage = "WARNING: By importing records from another system, you're about to make changes to your own system that are difficult if not impossible to unwind.  So PLEASE make sure you have a good backup of your current dataset before continuing.";
        cMessage = cMessage + "\r\n\r\nThe files you need to back up are those with the extension *.KSH in the " + GLOcDATAPATH + " folder.";
        cMessage = cMessage + "\r\n\r\nDO YOU WISH TO CONTINUE?";
        // Declining leaves the window as it was, with nothing opened.
        if (!YesNoBox(cMessage, "WARNING: Are you backed up?"))
        {
            return __Usual._NIL;
        }
        if (!XValidFields())
        {
            return __Usual._NIL;
        }
        // Tallies become visible and the inputs are locked before any file work starts, so Start
        // cannot be pressed again during the import.
        Showem();
        oCCPBStart.Disable();
        oCCPBSelect.Disable();
        oDCFileNameSLE.Disable();
        oDCFxHelp.SetStandardStyle(1);
        cFile = AllTrim((string)oDCFileNameSLE.Buffer);
        // ANSI mode is turned on for reading, and the prior setting is restored on each exit path
        // of the read.
        lSetAnsi = SetAnsi(true);
        pHandle = (void*)FOpen2(cFile, 0);
        aLines = new __Array(new __Usual[0]);
        if ((IntPtr)pHandle != F_ERROR)
        {
            // Detects the file's line ending; only CR LF or a one-character ending is accepted,
            // and anything else closes the file and returns false.
            cReadLine = XCheckTerminator(pHandle, 2048);
            if (cReadLine != "\r\n" && SLen(cReadLine) != 1)
            {
                MsgBox("( " + cReadLine + " )  The system cannot import a file of this type.  Call tech support to see if there's an upgrade available.  You may first need to send Tordanix a sample of this file.", "Unrecognized file type (5)");
                FClose((IntPtr)pHandle);
                SetAnsi(lSetAnsi);
                return false;
            }
            // Each line is read with a limit of 2048, using FReadLine2 for CR LF files and
            // XReadLine with the detected ending otherwise.
            while (!FEof((IntPtr)pHandle))
            {
                if (__StringEquals(cReadLine, "\r\n"))
                {
                    cLine = FReadLine2((IntPtr)pHandle, 2048);
                }
                else
                {
                    cLine = XReadLine(pHandle, 2048, cReadLine);
                }
                AAdd(aLines, cLine);
            }
            nLines = ALen(aLines);
        }
        else
        {
            MsgBox("Couldn't open " + cFile, "File Open Error");
        }
        FClose((IntPtr)pHandle);
        SetAnsi(lSetAnsi); // Return to original setting
        // The shared tables are closed before OpenMainFiles opens private handles on the same
        // files; XWindowAxit later reopens the shared set.
        XCloseTheGlobals(false, 1);
        if (!OpenMainFiles())
        {
            MsgBox("Couldn't open the files");
            CloseWindow();
            return __Usual._NIL;
        }
        oDCFxHelp.Buffer = "Processing " + LTrim(Str2(nLines, 7)) + " records in import file " + cFile + ".";
        // Turns off deleted-record filtering so seeks also land on deleted records, letting an
        // import line update or recall one; filtering is turned back on right after the import.
        SetDeleted(false);
        oDCPrintBar.UnitSize = 1;
        // One progress unit per line read, while ImportRec advances only for lines it processes.
        oDCPrintBar.Range32 = new Range(1, nLines);
        oDCPrintBar.Position = 1;
        oDCPrintBar.Show();
        lReturn = (bool)ImportRec(aLines);
        SetDeleted(true);
        // The interrupted message appears only when ImportRec returned true; a false return closes
        // the window instead.
        if (lReturn)
        {
            if (lAbortWindow)
            {
                MsgBox("Interrupted.", "Interrupted");
                lAbortWindow = false;
            }
        }
        oDCFxHelp.SetStandardStyle(0);
        if (!lReturn)
        {
            CloseWindow();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Finds an existing record in a code table by a code index rather than by identifying number,
    /// returning its record number or 0. The fourth and fifth arguments are 1-based line column
    /// positions. A match dated after cDT sets lSkip, otherwise lChange, so unlike in SeekUnique a
    /// record with the same date counts as a change.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cFile", "cDT", "aTemArr", "nKeyField", "nCodeFld", "lChange", "lSkip" })]
    public virtual __Usual SeekCode(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cFile = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cDT = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual aTemArr = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual nKeyField = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual nCodeFld = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual lChange = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual lSkip = nArgs >= 7 ? args[6] : __Usual._NIL;
        try
        {
            uint k = 0;

            if (__Usual.__InexactEquals(cFile, "COM"))
            {
                oIvServer.SetOrder("CODE");
                // COM keys join two columns: with positions 3 and 4, the key is line column 3
                // followed by column 4.
                if (oIvServer.Seek(((IIndexer)aTemArr)[(int)nKeyField - 1] + ((IIndexer)aTemArr)[(int)nCodeFld - 1], false, false))
                {
                    k = (uint)oIvServer.RecNo;
                    if (oIvServer.FIELDGET(FieldSymbols.Fdt) > cDT)
                    {
                        lSkip = true;
                    }
                    else
                    {
                        lChange = true;
                    }
                }
            }
            else if (__Usual.__InexactEquals(cFile, "CPG"))
            {
                // CPG picks its index from the column at the first position, where "C" selects
                // CatCode and anything else PGYRCode; only the column at the second position is
                // sought.
                oIvServer.SetOrder(__Usual.__InexactEquals(((IIndexer)aTemArr)[(int)nKeyField - 1], "C") ? "CatCode" : "PGYRCode");
                if (oIvServer.Seek(((IIndexer)aTemArr)[(int)nCodeFld - 1], false, false))
                {
                    k = (uint)oIvServer.RecNo;
                    if (oIvServer.FIELDGET(FieldSymbols.Fdt) > cDT)
                    {
                        lSkip = true;
                    }
                    else
                    {
                        lChange = true;
                    }
                }
            }
            else if (Instr((string)cFile, "GLA/LOC"))
            {
                // GLA and LOC seek only the column at the second position, in the CODE order.
                oIvServer.SetOrder("CODE");
                if (oIvServer.Seek(((IIndexer)aTemArr)[(int)nCodeFld - 1], false, false))
                {
                    k = (uint)oIvServer.RecNo;
                    if (oIvServer.FIELDGET(FieldSymbols.Fdt) > cDT)
                    {
                        lSkip = true;
                    }
                    else
                    {
                        lChange = true;
                    }
                }
            }
            return k;
        }
        finally
        {
            // Flags are written back only into argument slots that the caller supplied.
            if (nArgs >= 6)
            {
                args[5] = lChange;
                if (nArgs >= 7)
                {
                    args[6] = lSkip;
                }
            }
        }
    }

    /// <summary>
    /// Looks up an identifying number in MASTER or in the table held by oIvServer, returning the
    /// record number found or 0. A found record older than cDT sets lChange, otherwise lSkip. For
    /// MASTER it also records in aFileNum when the remote client code differs from the local client
    /// number.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cFile", "cClient", "cUnique", "cDT", "lChange", "lSkip" })]
    public virtual __Usual SeekUnique(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cFile = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cClient = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cUnique = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cDT = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual lChange = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual lSkip = nArgs >= 6 ? args[5] : __Usual._NIL;
        try
        {
            uint k = 0;

            if (__Usual.__InexactEquals(cFile, "MASTER"))
            {
                oIvMaster.SetOrder("ID");
                if (oIvMaster.Seek(cUnique, false, false)) // FALSE here is needed if there are blank records in the Identifying Number
                {
                    k = (uint)oIvMaster.RecNo;
                    if (oIvMaster.FIELDGET(FieldSymbols.Fdt) < cDT)
                    {
                        lChange = true;
                    }
                    else
                    {
                        lSkip = true;
                    }
                    // Val turns the remote code into a number, so " 12" and "12" compare equal;
                    // the pair is stored only when the numbers differ.
                    if (__Usual.__InexactNotEquals(Val((string)cClient), oIvMaster.FIELDGET(FieldSymbols._fano)))
                    {
                        AAdd(aFileNum, new __Array(new __Usual[] { PadL(cClient, 7, " "), Str2((__Float)oIvMaster.FIELDGET(FieldSymbols._fano), 7) }));
                    }
                }
            }
            else
            {
                // Without an open table the method shows a message and returns 0, which ImportRec
                // treats as not found; the flags still go back through finally.
                if (oIvServer == null)
                {
                    MsgBox(cFile + "  oIvServer not initialized");
                    return 0;
                }
                oIvServer.SetOrder("ID");
                if (oIvServer.Seek(cUnique, false, false))
                {
                    k = (uint)oIvServer.RecNo;
                    if (oIvServer.FIELDGET(FieldSymbols.Fdt) < cDT)
                    {
                        lChange = true;
                    }
                    else
                    {
                        lSkip = true;
                    }
                }
            }

            return k;
        }
        finally
        {
            if (nArgs >= 5)
            {
                args[4] = lChange;
                if (nArgs >= 6)
                {
                    args[5] = lSkip;
                }
            }
        }
    }

    /// <summary>
    /// Shows every tally label and counter except the first-pass label and counter, which ImportRec
    /// shows and hides itself.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Showem(params __Usual[] args)
    {
        oDCFileFx.Show();
        oDCCheckedFx.Show();
        oDCSkippedFx.Show();
        oDCAddedFx.Show();
        oDCChangedFx.Show();
        oDCMasFx.Show();
        oDCFxMasCheck.Show();
        oDCFxMasSkip.Show();
        oDCFxMasAdd.Show();
        oDCFxMasChange.Show();
        oDCBranchFx.Show();
        oDCFxBranchCheck.Show();
        oDCFxBranchSkip.Show();
        oDCFxBranchAdd.Show();
        oDCFxBranchChange.Show();

        oDCFileFx1.Show();
        oDCCheckedFx1.Show();
        oDCSkippedFx1.Show();
        oDCAddedFx1.Show();
        oDCChangedFx1.Show();

        oDCCodesFx.Show();
        oDCFxComCheck.Show();
        oDCFxComSkip.Show();
        oDCFxComAdd.Show();
        oDCFxComChange.Show();

        oDCCpgFx.Show();
        oDCFxCpgCheck.Show();
        oDCFxCpgSkip.Show();
        oDCFxCpgAdd.Show();
        oDCFxCpgChange.Show();

        oDCGlaFx.Show();
        oDCFxGlaCheck.Show();
        oDCFxGlaSkip.Show();
        oDCFxGlaAdd.Show();
        oDCFxGlaChange.Show();

        oDCLocFx.Show();
        oDCFxLocCheck.Show();
        oDCFxLocSkip.Show();
        oDCFxLocAdd.Show();
        oDCFxLocChange.Show();

        oDCPctFx.Show();
        oDCFxPctCheck.Show();
        oDCFxPctSkip.Show();
        oDCFxPctAdd.Show();
        oDCFxPctChange.Show();

        oDCFileFx2.Show();
        oDCCheckedFx2.Show();
        oDCSkippedFx2.Show();
        oDCAddedFx2.Show();
        oDCChangedFx2.Show();

        oDCCregFx.Show();

        oDCFxCregCheck.Show();
        oDCFxCregSkip.Show();
        oDCFxCregAdd.Show();
        oDCFxCregChange.Show();

        oDCRopnFx.Show();
        oDCFxRopnCheck.Show();
        oDCFxRopnSkip.Show();
        oDCFxRopnAdd.Show();
        oDCFxRopnChange.Show();

        oDCEopnFx.Show();
        oDCFxEopnCheck.Show();
        oDCFxEopnSkip.Show();
        oDCFxEopnAdd.Show();
        oDCFxEopnChange.Show();

        oDCGopnFx.Show();
        oDCFxGopnCheck.Show();
        oDCFxGopnSkip.Show();
        oDCFxGopnAdd.Show();
        oDCFxGopnChange.Show();

        oDCVopnFx.Show();
        oDCFxVopnCheck.Show();
        oDCFxVopnSkip.Show();
        oDCFxVopnAdd.Show();
        oDCFxVopnChange.Show();

        oDCWopnFx.Show();
        oDCFxWopnCheck.Show();
        oDCFxWopnSkip.Show();
        oDCFxWopnAdd.Show();
        oDCFxWopnChange.Show();

        oDCLogHisFx.Show();
        oDCFxLogHisCheck.Show();
        oDCFxLogHisSkip.Show();
        oDCFxLogHisAdd.Show();
        oDCFxLogHisChange.Show();

        oDCNoteFx.Show();
        oDCFxNoteCheck.Show();
        oDCFxNoteSkip.Show();
        oDCFxNoteAdd.Show();
        oDCFxNoteChange.Show();

        oDCWdrFx.Show();
        oDCFxWdrCheck.Show();
        oDCFxWdrSkip.Show();
        oDCFxWdrAdd.Show();
        oDCFxWdrChange.Show();

        oDCClientFx.Show();
        oDCFxClientCheck.Show();
        oDCFxClientSkip.Show();
        oDCFxClientAdd.Show();
        oDCFxClientChange.Show();
        return __Usual._NIL;
    }

    /// <summary>
    /// Seeks a code in a code table and returns its record number, or 0 when there is no match. The
    /// order is CODE unless cFile is CPG, where a cKey of "C" chooses CatCode and anything else
    /// PGYRCode. COM seeks cKey followed by cCode, and all other tables seek cCode alone. Unlike
    /// SeekCode, it reads no dates and sets no flags.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oServer", "cFile", "cKey", "cCode" })]
    public virtual __Usual XChangeAdd(params __Usual[] args)
    {
        // Find the record number in the given record structure.
        int nArgs = args != null ? args.Length : 0;
        __Usual oServer = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cFile = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cKey = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cCode = nArgs >= 4 ? args[3] : __Usual._NIL;
        string cDT = "";
        string cktam = "";
        cktam = "CODE";
        cDT = (string)cCode;
        if (__Usual.__InexactEquals(cFile, "CPG"))
        {
            cktam = __Usual.__InexactEquals(cKey, "C") ? "CatCode" : "PGYRCode";
        }
        else if (__Usual.__InexactEquals(cFile, "COM"))
        {
            cDT = (string)(cKey + cCode);
        }
        __InternalSend(oServer, "SetOrder", new __Usual[] { cktam });
        // Uses late-bound sends, so oServer may be any object that answers SetOrder, Seek and
        // Recno.
        if ((bool)__InternalSend(oServer, "Seek", new __Usual[] { cDT, false, false }))
        {
            return IVarGet(__Usual.ToObject(oServer), "Recno");
        }
        return 0;
    }

    /// <summary>
    /// Finds the positions of the description, name and address fields in a structure array and
    /// returns them through the argument array. Positions are 1-based rows from AScan, or 0 when a
    /// field is missing. FLOOKUP is searched for every table, but the name and address fields only
    /// when cFile is MASTER, so for other tables those slots keep whatever values the caller passed
    /// in.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cFile", "aStruct", "nDescFld", "nFNameFld", "nMNameFld", "nLNameFld", "nSuffFld", "nAddrFld", "nCityFld", "nStateFld", "nZipFld" })]
    public virtual __Usual XFieldPos(params __Usual[] args)
    {
        // Special searching routine just for IVMASTER fields to be added/changed
        int nArgs = args != null ? args.Length : 0;
        __Usual cFile = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual aStruct = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual nDescFld = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual nFNameFld = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual nMNameFld = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual nLNameFld = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual nSuffFld = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual nAddrFld = nArgs >= 8 ? args[7] : __Usual._NIL;
        __Usual nCityFld = nArgs >= 9 ? args[8] : __Usual._NIL;
        __Usual nStateFld = nArgs >= 10 ? args[9] : __Usual._NIL;
        __Usual nZipFld = nArgs >= 11 ? args[10] : __Usual._NIL;
        try
        {
            // Inexact comparison with the field name, so names padded with trailing spaces still
            // match.
            nDescFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FLOOKUP"), " { |x| x[1] = \"FLOOKUP\" }"));
            if (__Usual.__InexactEquals(cFile, "MASTER"))
            {
                nFNameFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FFIRST"), " { |x| x[1] = \"FFIRST\" }"));
                nMNameFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FMIDDLE"), " { |x| x[1] = \"FMIDDLE\" }"));
                nLNameFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FLAST"), " { |x| x[1] = \"FLAST\" }"));
                nSuffFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FSUFF"), " { |x| x[1] = \"FSUFF\" }"));
                nAddrFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FADDR1"), " { |x| x[1] = \"FADDR1\" }"));
                nCityFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FCITY"), " { |x| x[1] = \"FCITY\" }"));
                nStateFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FSTATE"), " { |x| x[1] = \"FSTATE\" }"));
                nZipFld = AScan((__Array)aStruct, new CodeBlock(x => __Usual.__InexactEquals(((IIndexer)x)[0], "FZIP"), " { |x| x[1] = \"FZIP\" }"));
            }
            return __Usual._NIL;
        }
        finally
        {
            // Each result goes back only into slots the caller supplied; ImportRec passes twelve,
            // so all eleven outputs are written and the twelfth is left as passed.
            if (nArgs >= 3) args[2] = nDescFld;
            if (nArgs >= 4) args[3] = nFNameFld;
            if (nArgs >= 5) args[4] = nMNameFld;
            if (nArgs >= 6) args[5] = nLNameFld;
            if (nArgs >= 7) args[6] = nSuffFld;
            if (nArgs >= 8) args[7] = nAddrFld;
            if (nArgs >= 9) args[8] = nCityFld;
            if (nArgs >= 10) args[9] = nStateFld;
            if (nArgs >= 11) args[10] = nZipFld;
        }
    }

    /// <summary>
    /// Prepares the window before it is shown: it links the file name field to the help text, fills
    /// it with the most recent TRN file in the transfer folder, hides the tallies, and disables
    /// Start when no file name was found.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        oDCFileNameSLE.ParentFx = oDCFxHelp;
        oDCFileNameSLE.ParentMs = "Enter the EXPORT file name.  It must have a TRN extension with a name no more than 8 spaces.  Usually it's stored in the " + GLOcTRANPATH + " folder.";
        oDCFileNameSLE.Buffer = XGetMostRecent(GLOcTRANPATH + "*.TRN");
        HideEm();
        if (Empty(oDCFileNameSLE.Buffer))
        {
            oCCPBStart.Disable();
        }
        nWindowID = 601;
        return true;
    }

    /// <summary>
    /// Warns the user and moves focus to the file name field when that field is empty.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        // If user enters a blank file name, it's a problem.
        if (Empty(oDCFileNameSLE.Buffer))
        {
            MsgBox("You must enter a file name.", "Missing File Name");
            oDCFileNameSLE.SetFocus();
        }
        return true;
    }

    /// <summary>
    /// Closes whichever of the three private table handles were opened, then reopens the shared
    /// tables that PBStart closed with XCloseTheGlobals.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] args)
    {
        if (oIvServer != null)
        {
            oIvServer.Close();
        }
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvBranch != null)
        {
            oIvBranch.Close();
        }
        XOpenTheGlobals(1);  // Restore original ones
        return __Usual._NIL;
    }
}
