/*
 * Shows tabular data in a browser control, either from an open database (BuildDbGrid) or from a
 * structure array plus row array (BuildGrid), and exports it to a CSV file named in a text box.
 * Callers set the data first: BrowseDB for the database path, or BStruct, BData, TotalCols and
 * Editable for the array path. The build methods then hide columns that have no data, choose a
 * frozen leading column and, for arrays, fill footer totals through Recalculate. PostInit picks
 * the default export path, and the PB and callback methods drive the export, file choice, delete,
 * mail/web launch and help-line text.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using solreTor.bServer;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class XDataBrowseWindow : XDataWindow
{
    protected XPushButton oCCPBClose;
    protected XProgressBar oDCPrintBar;
    protected solreTor.bBrowser.bBrowser oDCbBrowse;
    protected PushButton oCCPBExcel;
    protected XTextSLE oDCFileNameSLE;
    protected PushButton oCCPBSelect;
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Rows are column descriptors: element 0 is the name, 1 the type letter ("C", "N", "D"), 2 the
    /// width; Recalculate also reads element 4 as text.
    /// </summary>
    protected __Array aBStruct;
    /// <summary>
    /// One row per record, with values in the same column order as aBStruct, because Recalculate
    /// and BuildGrid index both arrays by the same position.
    /// </summary>
    protected __Array aBData;
    protected XUseFile oBrowseDB;
    /// <summary>
    /// Set to "D" by BuildDbGrid and "A" by BuildGrid to record which source was loaded.
    /// </summary>
    protected string cBrowseDBType;
    /// <summary>
    /// True when aBStruct contains a "BKEY" column; RowSelect only writes its help text in that
    /// case.
    /// </summary>
    protected bool lMergeBrowser;
    /// <summary>
    /// Comma-separated column names to total; each name needs a trailing comma to match, e.g.
    /// "BAMT,BQTY,".
    /// </summary>
    protected string cTotalCols;
    protected bool lEditable;

    /// <summary>
    /// The setter stores a clone, so later edits to the caller's array do not reach the grid; the
    /// getter returns the stored array itself.
    /// </summary>
    public virtual __Usual BData
    {
        set
        {
            __Usual aStruct = value;
            aBData = AClone((__Array)aStruct);
        }
        get
        {
            return aBData;
        }
    }

    public virtual __Usual BrowseDB
    {
        set
        {
            XUseFile oDB = (XUseFile)__Usual.ToObject(value);
            oBrowseDB = oDB;
        }
    }

    public virtual __Usual BStruct
    {
        set
        {
            __Usual aStruct = value;
            aBStruct = AClone((__Array)aStruct);
        }
        get
        {
            return aBStruct;
        }
    }

    public virtual __Usual Editable
    {
        set
        {
            lEditable = (bool)value;
        }
    }

    public virtual __Usual TotalCols
    {
        set
        {
            string cStruct = (string)value;
            cTotalCols = cStruct;
        }
    }

    /// <summary>
    /// Returns true once the browser is bound to the database. A column counts as empty when every
    /// record has a blank character or date value or a zero numeric. Empty columns are removed
    /// unless lKeepColumns is true. Columns whose type is not C, N or D always count as empty.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aHeader", "lKeepColumns" })]
    public virtual __Usual BuildDbGrid(params __Usual[] args)
    {
        int argCount = args == null ? 0 : args.Length;
        __Usual aHeader = argCount >= 1 ? args[0] : __Usual._NIL;
        __Usual lKeepColumns = argCount >= 2 ? args[1] : __Usual._NIL;
        bool lRet;
        uint numCol, iWidth;
        __Array aStruct;
        __Array aDbStruct;
        bDataColumn oCol;
        Default(ref lKeepColumns, false);
        cBrowseDBType = "D";
        aStruct = new __Array(new __Usual[0]);
        // The structure is cloned so that the width reads below do not depend on the server's own
        // array.
        aDbStruct = AClone((__Array)oBrowseDB.DBOutStruct());
        for (numCol = 1; numCol <= ALen(aDbStruct); numCol++)
        {
            // Each column rescans from the top, so the record pointer is left at the first
            // non-empty row, or at EoF, of the last column checked.
            oBrowseDB.GoTop();
            iWidth = 0;
            if (__Usual.__InexactEquals(aDbStruct[(int)numCol - 1, 1], "C"))
            {
                while (!(bool)oBrowseDB.EoF)
                {
                    if (!Empty(oBrowseDB.FIELDGET(numCol)))
                    {
                        // The width is only used as a "has data" flag here; any nonzero value
                        // keeps the column.
                        iWidth = (uint)aDbStruct[(int)numCol - 1, 2];
                        break;
                    }
                    oBrowseDB.Skip(1);
                }
            }
            else if (__Usual.__InexactEquals(aDbStruct[(int)numCol - 1, 1], "N"))
            {
                while (!(bool)oBrowseDB.EoF)
                {
                    if (__Usual.__InexactNotEquals(oBrowseDB.FIELDGET(numCol), 0))
                    {
                        iWidth = (uint)aDbStruct[(int)numCol - 1, 2];
                        break;
                    }
                    oBrowseDB.Skip(1);
                }
            }
            else if (__Usual.__InexactEquals(aDbStruct[(int)numCol - 1, 1], "D"))
            {
                while (!(bool)oBrowseDB.EoF)
                {
                    if (!Empty(oBrowseDB.FIELDGET(numCol)))
                    {
                        iWidth = 10;
                        break;
                    }
                    oBrowseDB.Skip(1);
                }
            }
            if (iWidth == 0)
            {
                // Collects the trimmed field name so that the column can be removed by name after
                // Use has created all the columns.
                AAdd(aStruct, RTrim((string)aDbStruct[(int)numCol - 1, 0]));
            }
        }
        lRet = false;
        oDCbBrowse.Editable = false;
        oDCbBrowse.CaptionHeight = 48;
        ((bTextStyle)oDCbBrowse.CaptionView).Alignment = 256 + 512;
        oDCbBrowse.Grid = new bGrid(4);
        oDCbBrowse.Grid.Foreground = new Color(232, 232, 232);
        oDCbBrowse.Grid.BackgroundList.Add(new Brush(4));
        oDCbBrowse.Grid.BackgroundList.Add(new Brush(new Color(224, 224, 224)));
        oDCbBrowse.ServerType = FieldNames._dbase;
        oDCbBrowse.Use(oBrowseDB);
        lRet = true;
        for (numCol = 1; numCol <= ALen(aDbStruct); numCol++)
        {
            oCol = (bDataColumn)oDCbBrowse.GetColumn(numCol);
            // A header array overrides the derived captions by position, so it must have at least
            // as many entries as the database has fields.
            if (!Empty(aHeader))
            {
                oCol.Caption = ((__Array)aHeader)[(int)numCol - 1];
            }
            else
            {
                oCol.Caption = ZipCodes.Functions.XFieldHeader((string)aDbStruct[(int)numCol - 1, 0]);
            }
        }
        // A missing lKeepColumns is defaulted to false above, so by default empty columns are
        // removed.
        if (__Usual.__InexactEquals(lKeepColumns, false))
        {
            for (numCol = 1; numCol <= ALen(aStruct); numCol++)
            {
                oDCbBrowse.RemoveColumn(aStruct[(int)numCol - 1], false);
            }
        }
        SetDbFreeze(aDbStruct);
        return lRet;
    }

    /// <summary>
    /// The result is true only when XInitBrowser succeeds. For "C" columns the stored width becomes
    /// the longest trimmed value, e.g. values "AB  " and "ABCDE" under name "BCITY" give Max(5, 5)
    /// = 5. "N" columns keep their declared width and "D" columns get 10. Widths are written back
    /// into aBStruct before the array server is built, so the server sees them.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        bool lRet = false;
        uint numCol, iWidth;
        __Array aStruct;
        bArrayServer oServer;
        uint t, r;
        cBrowseDBType = "A";
        aStruct = new __Array(new __Usual[0]);
        t = ALen(aBData);
        for (numCol = 1; numCol <= ALen(aBStruct); numCol++)
        {
            iWidth = 0;
            if (__Usual.__InexactEquals(aBStruct[(int)numCol - 1, 1], "C"))
            {
                for (r = 1; r <= t; r++)
                {
                    if (!Empty(aBData[(int)r - 1, (int)numCol - 1]))
                    {
                        if (SLen(RTrim((string)aBData[(int)r - 1, (int)numCol - 1])) > iWidth)
                        {
                            iWidth = SLen(RTrim((string)aBData[(int)r - 1, (int)numCol - 1]));
                        }
                    }
                }
            }
            else if (__Usual.__InexactEquals(aBStruct[(int)numCol - 1, 1], "N"))
            {
                for (r = 1; r <= t; r++)
                {
                    if (__Usual.__InexactNotEquals(aBData[(int)r - 1, (int)numCol - 1], 0))
                    {
                        iWidth = (uint)aBStruct[(int)numCol - 1, 2];
                        break;
                    }
                }
            }
            else if (__Usual.__InexactEquals(aBStruct[(int)numCol - 1, 1], "D"))
            {
                for (r = 1; r <= t; r++)
                {
                    if (!Empty(aBData[(int)r - 1, (int)numCol - 1]))
                    {
                        iWidth = 10;
                        break;
                    }
                }
            }
            // A header longer than the data wins, e.g. a width of 3 under name "BSTATE" becomes 6.
            if (iWidth != 0)
            {
                aBStruct[(int)numCol - 1, 2] = Max(iWidth, SLen(RTrim((string)aBStruct[(int)numCol - 1, 0])));
            }
            else
            {
                // With no rows (t = 0), every column looks empty, so none are removed and the
                // empty grid still shows all headers.
                if (t != 0)
                {
                    AAdd(aStruct, aBStruct[(int)numCol - 1, 0]);
                }
            }
        }
        oServer = new bArrayServer(aBStruct, aBData);
        lMergeBrowser = AScan(aBStruct, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => __Usual.__InexactEquals(((__Array)x)[0], "BKEY")), " { |x| x[1] = \"BKEY\" }")) != 0;
        // Footers are styled only when totals were requested; Recalculate fills them.
        if (!Empty(cTotalCols))
        {
            oFont = new Font(__Usual._NIL, 12, "Arial");
            oFont.Bold = true;
            ((bTextStyle)oDCbBrowse.FooterView).Font = oFont;
            oDCbBrowse.FooterHeight = 24;
        }
        if (ZipCodes.Functions.XInitBrowser(oDCbBrowse, oServer, "STANDARD", 10, lEditable))
        {
            lRet = true;
            oDCbBrowse.CaptionHeight = 48;
            SetFreeze();
        }
        // Columns are removed after initialization because the array server defines all of
        // aBStruct's columns.
        for (numCol = 1; numCol <= ALen(aStruct); numCol++)
        {
            oDCbBrowse.RemoveColumn(aStruct[(int)numCol - 1], false);
        }
        // Computes footer totals for the columns that remain.
        Recalculate();
        return lRet;
    }

    /// <summary>
    /// Re-enables the controls after a cancelled run by passing 1 to EnableDisableControls.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CallBackFromCancel(params __Usual[] args)
    {
        EnableDisableControls(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Acts only on the current cell's field. A field name containing "EMAIL" opens a mailto:
    /// address, but only if the value contains "@". A field name containing "WEBSITE" opens the
    /// value as a web address. Both checks run independently on the same field name.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual CellDoubleClick(params __Usual[] args)
    {
        // Collects the native strings made by String2Psz so that the finally block can release
        // them even when ShellExecute throws.
        List<IntPtr> aProcess = new List<IntPtr>();
        string cWhat, cMail;
        int iColumn;
        try
        {
            cWhat = "";
            cMail = "";
            iColumn = oDCbBrowse.CurrentColumn;
            cWhat = Upper((string)IVarGet(oDCbBrowse.GetColumn(iColumn), "FieldName"));
            if (Instr("EMAIL", cWhat))
            {
                cMail = AllTrim((string)Send(((Control)oDCbBrowse).Server, "FIELDGET", cWhat));
                if (!Empty(cMail) && Instr("@", cMail))
                {
                    // The last argument, 1, is the show-window command for the launched handler.
                    VOWin32APILibrary.Functions.ShellExecute(this.Handle(), new __Psz(CompilerServices.String2Psz("open", aProcess)), new __Psz(CompilerServices.String2Psz("mailto:" + cMail, aProcess)), new __Psz(CompilerServices.String2Psz("", aProcess)), new __Psz(CompilerServices.String2Psz("", aProcess)), 1);
                }
            }
            if (Instr("WEBSITE", cWhat))
            {
                cMail = AllTrim((string)Send(((Control)oDCbBrowse).Server, "FIELDGET", cWhat));
                if (!Empty(cMail))
                {
                    // The cell text is passed to the shell verb as a web address, with "http://"
                    // put in front when it does not already start with a web scheme.
                    if (!cMail.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !cMail.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    {
                        cMail = "http://" + cMail;
                    }
                    VOWin32APILibrary.Functions.ShellExecute(null, new __Psz(CompilerServices.String2Psz("Open", aProcess)), new __Psz(CompilerServices.String2Psz(cMail, aProcess)), default(__Psz), default(__Psz), 1);
                }
            }
        }
        finally
        {
            CompilerServices.String2PszRelease(aProcess);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// A value of 0 disables the six interactive controls; any nonzero value enables them again.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oCCPBClose.Disable();
            oDCPrintBar.Disable();
            oDCbBrowse.Disable();
            oCCPBExcel.Disable();
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
        }
        else
        {
            oCCPBClose.Enable();
            oDCPrintBar.Enable();
            oDCbBrowse.Enable();
            oCCPBExcel.Enable();
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableSearch(params __Usual[] args)
    {
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBExcel(params __Usual[] args)
    {
        // Passes both the array source and the database object, together with the file name typed
        // in the text box and the progress bar used to report export progress.
        return ZipCodes.Functions.XBrowser2Excel(aBStruct, aBData, oBrowseDB, (string)oDCFileNameSLE.Buffer, oDCPrintBar);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] args)
    {
        OpenDialog oDlg;
        oDlg = new OpenDialog(this, oDCFileNameSLE.Buffer);
        // Filter index 2 makes the CSV filter the initial choice.
        oDlg.SetFilter(
            new __Array(new __Usual[] { "*.*", "*.CSV" }),
            new __Array(new __Usual[] { "All Files", "Comma-Separated" }),
            2);
        oDlg.Show();
        // An empty FileName, as after a cancel, leaves the current path in the text box unchanged.
        if (!Empty(oDlg.FileName))
        {
            oDCFileNameSLE.Buffer = oDlg.FileName;
        }
        oDlg.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// uExtra, when given, is both the window caption and the base export file name. Without it the
    /// name is "mti_" plus today's date in DToS form. A name with no backslash gets a folder and a
    /// ".csv" suffix; a name that already contains a path is used as given.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        int argCount = args == null ? 0 : args.Length;
        __Usual oWindow = argCount >= 1 ? args[0] : __Usual._NIL;
        __Usual iCtlID = argCount >= 2 ? args[1] : __Usual._NIL;
        __Usual uExtra = argCount >= 3 ? args[2] : __Usual._NIL;
        List<IntPtr> aProcess = new List<IntPtr>();
        string cPath;
        int iRet;
        try
        {
            cPath = "";
            lMergeBrowser = false;
            oDCbBrowse.OwnerAlignment = 52608;
            oDCbBrowse.ContextMenuMode = 2;
            oDCbBrowse.SetContextMenu(__Usual._NIL, new EditMaster());
            // Key code 46 is the Windows virtual-key code for Delete; the command is bound to
            // RecordDelete on this window.
            oDCbBrowse.KeyCommand.Add(new bKeyCommand(46, __Usual._NIL, true, __Usual._NIL, __Usual._NIL, this, FieldNames._recorddelete));
            if (!Empty(uExtra))
            {
                cExcelFileName = (string)uExtra;
                this.Caption = uExtra;
            }
            else
            {
                cExcelFileName = "mti_" + DToS(Today());
            }
            if (!Instr("\\", cExcelFileName))
            {
                cPath = GetEnv("USERPROFILE") + "\\my documents\\";
                // DirChange returns 0 on success, so it is used here only to test whether the
                // folder exists.
                iRet = DirChange(new __Psz(CompilerServices.String2Psz(cPath, aProcess)));
                if (iRet != 0)
                {
                    cPath = GetEnv("USERPROFILE") + "\\documents\\";
                    iRet = DirChange(new __Psz(CompilerServices.String2Psz(cPath, aProcess)));
                    if (iRet != 0)
                    {
                        // Falls back to the global temp path when neither documents folder can be
                        // entered.
                        cPath = ZipCodes.Functions.GLOcTEMPPATH;
                    }
                }
                // Restores the data folder as the current directory, since the probes above may
                // have changed it.
                DirChange(new __Psz(CompilerServices.String2Psz(ZipCodes.Functions.GLOcDATAPATH, aProcess)));
                cExcelFileName = cPath + AllTrim(cExcelFileName) + ".csv";
            }
            oDCFileNameSLE.Buffer = AllTrim(cExcelFileName);
            oDCFileNameSLE.ParentFx = oDCFxHelp;
        }
        finally
        {
            CompilerServices.String2PszRelease(aProcess);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// For each visible column that is numeric and listed in cTotalCols, the footer becomes the sum
    /// of that column over all rows. For example, rows holding 2.5 and 4 give 6.5. A column named
    /// "BNAME" gets the label "Total". The help line shows progress during the pass and is restored
    /// afterwards.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Recalculate(params __Usual[] args)
    {
        string varFooter;
        __Array aData;
        uint iPos = 0;
        int iCol;
        string cName = "";
        __Float numFltTotal = 0;
        bDataColumn oCol;
        varFooter = AllTrim((string)oDCFxHelp.Buffer);
        aData = AClone(aBData);
        for (iCol = 1; iCol <= oDCbBrowse.ColumnCount; iCol++)
        {
            oCol = (bDataColumn)oDCbBrowse.GetColumn(iCol);
            cName = AllTrim(Symbol2String(oCol.NameSym));
            // Maps the browser column back to its 1-based position in aBStruct by name; 0 means it
            // was not found.
            iPos = AScan(aBStruct, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(x => __Usual.__InexactEquals(((__Array)x)[0], cName)), " { |x| x[1] = cName }"));
            if (iPos > 0 && __Usual.__InexactEquals(aBStruct[(int)iPos - 1, 1], "N") && Instr(AllTrim(cName) + ",", cTotalCols))
            {
                oDCFxHelp.Buffer = "Totaling " + StrTran(aBStruct[(int)iPos - 1, 4], "\r\n", Space(1));
                numFltTotal = 0;
                // The code block captures iPos and numFltTotal, so the sum uses the current
                // column's position.
                AEval(aData, new CodeBlock(new OneArgDelegate<__Usual, __Usual>(auData => numFltTotal = numFltTotal + (__Float)((__Array)auData)[(int)iPos - 1]), " {|auData| iSum += auData[iPos]}"));
                oCol.Footer = numFltTotal;
            }
            else if (__StringEquals(cName, "BNAME"))
            {
                oCol.Footer = "Total";
            }
        }
        oDCbBrowse.Refresh();
        // Puts back the help text saved at the start, replacing the "Totaling ..." messages.
        oDCFxHelp.Buffer = varFooter;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RecordDelete(params __Usual[] args)
    {
        // Deletes only when a server is in use and the user confirms.
        if (!Empty(oDCbBrowse) && oDCbBrowse.Used)
        {
            if (ZipCodes.Functions.YesNoBox("Are you sure you wish to delete this record?", "Confirm Deletion"))
            {
                oDCbBrowse.Delete();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the help line from the current row's "BKEY" value: "I" and "P" get specific wording,
    /// and any other value gets the generic text. It also stores the row's key and its "BANO"
    /// number as a 7-character string. Nothing happens for an empty server or a grid without
    /// "BKEY".
    /// </summary>
    [ClipperCallingConvention(new string[] { "oEvent" })]
    public virtual __Usual RowSelect(params __Usual[] args)
    {
        __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cWhat = "";
        if (!Empty(oDCbBrowse) && IVarGet(__Usual.ToObject(((Control)oDCbBrowse).Server), "RecCount") > 0 && lMergeBrowser)
        {
            cKey = (string)Send(((Control)oDCbBrowse).Server, "FIELDGET", "BKEY");
            cClient = Str2((__Float)Send(((Control)oDCbBrowse).Server, "FIELDGET", "BANO"), 7);
            if (__StringEquals(cKey, "I"))
            {
                cWhat = "Double-click to edit the mail merge record.  RIGHT-CLICK to edit this person's master file record.";
            }
            else if (__StringEquals(cKey, "P"))
            {
                cWhat = "Double-click to edit the mail merge record.  RIGHT-CLICK to edit this organization's main file record.";
            }
            else
            {
                cWhat = "Double-click to edit the mail merge record.  RIGHT-CLICK to edit the main file record.";
            }
            oDCFxHelp.Buffer = cWhat + "  <Ctrl><Del> to DELETE this record.";
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Scans only the first five columns and freezes up to the first one named "BNAME", "BDESC" or
    /// "BCODE", whichever comes first by position. For example, "BCODE, BNAME" freezes 1 column.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aStruct" })]
    public virtual __Usual SetDbFreeze(params __Usual[] args)
    {
        __Usual aStructArg = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Array aStruct = (__Array)aStructArg;
        for (uint n = 1; n <= Math.Min(5u, ALen(aStruct)); n++)
        {
            if (__Usual.__InexactEquals(aStruct[(int)n - 1, 0], "BNAME"))
            {
                oDCbBrowse.Freeze = (int)n;
                return __Usual._NIL;
            }
            if (__Usual.__InexactEquals(aStruct[(int)n - 1, 0], "BDESC"))
            {
                oDCbBrowse.Freeze = (int)n;
                return __Usual._NIL;
            }
            if (__Usual.__InexactEquals(aStruct[(int)n - 1, 0], "BCODE"))
            {
                oDCbBrowse.Freeze = (int)n;
                return __Usual._NIL;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Unlike SetDbFreeze, this version ranks by name: "BNAME" anywhere in the first five columns
    /// beats "BDESC", which beats "BCODE". For example, "BCODE, BNAME" freezes 2 columns. With no
    /// match, the freeze setting is left unchanged.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SetFreeze(params __Usual[] args)
    {
        uint n;
        for (n = 1; n <= Math.Min(5u, ALen(aBStruct)); n++)
        {
            if (__Usual.__InexactEquals(aBStruct[(int)n - 1, 0], "BNAME"))
            {
                oDCbBrowse.Freeze = (int)n;
                return __Usual._NIL;
            }
        }
        for (n = 1; n <= Math.Min(5u, ALen(aBStruct)); n++)
        {
            if (__Usual.__InexactEquals(aBStruct[(int)n - 1, 0], "BDESC"))
            {
                oDCbBrowse.Freeze = (int)n;
                return __Usual._NIL;
            }
        }
        for (n = 1; n <= Math.Min(5u, ALen(aBStruct)); n++)
        {
            if (__Usual.__InexactEquals(aBStruct[(int)n - 1, 0], "BCODE"))
            {
                oDCbBrowse.Freeze = (int)n;
                return __Usual._NIL;
            }
        }
        return __Usual._NIL;
    }
}
