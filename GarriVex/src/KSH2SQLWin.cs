/*
 * Converts every .KSH table in the global data path into a delimited text file in a chosen output
 * folder, then optionally rebuilds the indexes. XPreShow fills the folder box with a default path
 * and disables it, and PBPathSelect lets the user pick another folder. PBStart closes the global
 * files, calls CSVOutput once per table with "|" as separator, then offers Reorganize and reopens
 * the globals. CSVOutput writes one line per record, except for the NOTE and LOGHIS tables, where
 * consecutive records that share a key are merged into one line. Reorganize erases and rebuilds
 * each index in the global list while the window cannot be closed, then reopens the files and
 * closes the window.
 */
#pragma warning disable CS0165
#pragma warning disable CS0219
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static XSharp.Internal.CompilerServices;
using __Array = XSharp.__Array;
using __Date = XSharp.__Date;
using __Psz = XSharp.__Psz;
using __Usual = XSharp.__Usual;
using String = System.String;

public partial class KSH2SQLWin : XDataWindow
{
#pragma warning disable 649
    protected XTextSLE oDCFolderSLE;
    protected XPushButton oCCPBPathSelect;
    protected PushButton oCCPBStart;
    protected PushButton oCCPBCancel;
    protected XProgressBar oDCProgressBar;
    protected XFixedText oDCFxHelp;
    protected FixedText oDCCheckedFx;
    protected FixedText oDCFxChecked;
    protected FixedText oDCFxProcessed;
    protected FixedText oDCProcessedFx;
    protected FixedText oDCFolderFx;
#pragma warning restore 649

    #region Accessors
#pragma warning disable 169
    /// <summary>
    /// Reads and writes the value through FIELDGET and FIELDPUT with the foldersle symbol rather
    /// than through a backing field.
    /// </summary>
    public virtual __Usual FolderSLE { get => FIELDGET(FieldSymbols._foldersle); set { var val = value; FIELDPUT(FieldSymbols._foldersle, val); } }
#pragma warning restore 169

    #endregion



    [ClipperCallingConvention(new string[] { "cCSVFile", "cDBFFile", "cSep" })]
    public virtual __Usual CSVOutput(params __Usual[] args)
    {
        // Arguments the caller leaves out become NIL, so a call with fewer than three values still
        // runs, with NIL for the missing names or separator.
        int argCount = args != null ? args.Length : 0;
        var cCSVFile = argCount >= 1 ? args[0] : __Usual._NIL;
        var cDBFFile = argCount >= 2 ? args[1] : __Usual._NIL;
        var cSep = argCount >= 3 ? args[2] : __Usual._NIL;
        __Array _array;
        uint element;
        IntPtr filehandle;
        string output;
        XUseFile _temp;
        string cAnoStr;
        string cKey;
        string cPad;
        string _temporal;
        __Date dbDate;
        string nano;
        string Fq;
        string Fdt;
        try
        {
            cAnoStr = "";
            cKey = "";
            cPad = "";
            _temporal = "";
            nano = "";
            Fq = "";
            Fdt = "";
            _temp = new XUseFile(cDBFFile,__Usual._NIL,true,false,7);
            oDCFxHelp.Buffer = (__Usual)"Processing " + cDBFFile;
            // Shows the table's record count in the checked label, formatted seven characters
            // wide.
            oDCFxChecked.CurrentText = Str(_temp.RecCount, 7);
            // Each row of the structure array holds the field name, type, length and decimals,
            // read below at column indexes 0 to 3.
            _array = (__Array)_temp.DBStruct;
            // A name without a dot gets ".CSV" appended, so "OUT" becomes "OUT.CSV"; the finally
            // block copies the result back into args[0].
            if (! Instr((__Usual)".", cCSVFile))
            {
                cCSVFile = (__Usual)AllTrim(cCSVFile) + ".CSV";
            }
            filehandle = FCreate(cCSVFile, 0);
            element = ALen(_array);
            // A header row of field names is written only for separators other than "|", so the
            // pipe output that PBStart asks for never has one.
            if (cSep != "|")
            {
                for (int ai = 1; ai <= element; ai += 1)
                {
                    FWrite(filehandle,Trim(_array[ai - 1, 0]));
                    if (ai < element)
                    {
                        FWrite(filehandle,cSep);
                    }
                }
                FWrite(filehandle,"\r\n");
            }
            // For NOTE the table is closed, its index rebuilt and the table reopened in order 1,
            // so records sharing a key and nano arrive next to each other for grouping.
            if (_temp.Name == "NOTE" && cSep == "|")
            {
                _temp.Close();
                ZipCodes.Functions.XCdxfile("NOTE",(byte)0);
                _temp = new XUseFile("NOTE","NOTE",true,false,7);
                _temp.SetOrder( 1);
                _temp.GoTop();
                while (!(bool)_temp.EoF)
                {
                    //multiple lines with the same ano and nano...
                    cKey = (__Usual)_temp.FIELDGET( FieldSymbols._nkey);
                    nano = (__Usual)_temp.FIELDGET( FieldSymbols._nano);
                    Fq = (__Usual)_temp.FIELDGET( FieldSymbols._fq);
                    Fdt = (__Usual)_temp.FIELDGET( FieldSymbols.Fdt);
                    cPad = (__Usual)AllTrim(_temp.FIELDGET( FieldSymbols._npad));
                    _temp.Skip( (__Usual)1);
                    // Keeps appending npad while the concatenated key and nano match the group's,
                    // so three records with key "A1", nano "7" and npad "ab", "cd", "ef" give one
                    // line holding "abcdef".
                    while ((__Usual)_temp.FIELDGET( FieldSymbols._nkey) + _temp.FIELDGET( FieldSymbols._nano) == cKey + nano && !(bool)_temp.EoF)
                    {
                        cPad += (__Usual)AllTrim(_temp.FIELDGET( FieldSymbols._npad));
                        oDCFxProcessed.CurrentText = Str(_temp.RecNo, 7);
                        _temp.Skip( (__Usual)1);
                    }
                    // Double quotes are removed before trimming; in pipe mode any "|" inside the
                    // text becomes "," so the note cannot split into extra columns.
                    cPad = (__Usual)Trim(StrTran(cPad,(__Usual)"\""));
                    if (cSep == "|")
                    {
                        cPad = (__Usual)StrTran(cPad,(__Usual)"|",(__Usual)",");
                    }
                    // CR LF pairs are turned into the marker "<CR>" before lone CR and LF are
                    // deleted; done the other way round, the pairs would vanish without a marker.
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\r\n",(__Usual)"<CR>");
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\r");
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\n");
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\u0002");
                    // Columns are written in the order key, nano, text, Fq, Fdt.
                    FWrite(filehandle,cKey + cSep + nano + cSep + cPad + cSep + Fq + cSep + Fdt + "\r\n");
                }
            }
            else if (_temp.Name == "LOGHIS" && cSep == "|")
            {
                _temp.Close();
                ZipCodes.Functions.XCdxfile("LOGHIS",(byte)0);
                _temp = new XUseFile("LOGHIS","LOGHIS",true,false,7);
                _temp.SetOrder( 1);
                _temp.GoTop();
                while (!(bool)_temp.EoF)
                {
                    // The numeric group id is stored as left-trimmed text, and the inner loop
                    // compares records against Val of that text.
                    nano = LTrim(Str(_temp.FIELDGET(FieldSymbols._f17ano), 7));
                    cKey = (__Usual)_temp.FIELDGET( FieldSymbols._f17tip);
                    _temporal = (__Usual)_temp.FIELDGET( FieldSymbols._f17plg);
                    dbDate = (__Usual)_temp.FIELDGET( FieldSymbols._f17date);
                    cPad = (__Usual)AllTrim(_temp.FIELDGET( FieldSymbols._f17log));
                    cAnoStr = (__Usual)LTrim(Str(_temp.FIELDGET( FieldSymbols._fbranch), 3));
                    Fq = (__Usual)_temp.FIELDGET( FieldSymbols._fq);
                    Fdt = (__Usual)_temp.FIELDGET( FieldSymbols.Fdt);
                    _temp.Skip( (__Usual)1);
                    // Consecutive records with the same f17ano have their f17log text joined into
                    // the first record's line.
                    while (_temp.FIELDGET( FieldSymbols._f17ano) == Val(nano) && !(bool)_temp.EoF)
                    {
                        cPad += (__Usual)AllTrim(_temp.FIELDGET( FieldSymbols._f17log));
                        oDCFxProcessed.CurrentText = Str(_temp.RecNo, 7);
                        _temp.Skip( (__Usual)1);
                    }
                    cPad = (__Usual)Trim(StrTran(cPad,(__Usual)"\""));
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\r\n",(__Usual)"<CR>");
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\r");
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\n");
                    cPad = (__Usual)StrTran(cPad,(__Usual)"\u0002");
                    // Columns are id, type, plg, date as YYYYMMDD, joined log text, branch, Fq,
                    // Fdt.
                    FWrite(filehandle,nano + cSep + cKey + cSep + _temporal + cSep + DToS(dbDate) + cSep + cPad + cSep + cAnoStr + cSep + Fq + cSep + Fdt + "\r\n");
                }
            }
            else
            {
                _temp.GoTop();
                while (!(bool)_temp.EoF)
                {
                    output = Space(0);
                    for (int ai = 1; ai <= element; ai += 1)
                    {
                        if (_array[ai - 1, 1] == "C")
                        {
                            // In pipe mode an empty FQ character field triggers the record's
                            // XReplQ call before the field value is read.
                            if (cSep == "|" && _temp.FieldName( (__Usual)ai) == "FQ" && Empty(_temp.FIELDGET( (__Usual)ai)))
                            {
                                _temp.XReplQ();
                            }
                            cPad = (__Usual)Trim(StrTran(_temp.FIELDGET( (__Usual)ai),(__Usual)"\""));
                            cPad = (__Usual)StrTran(cPad,(__Usual)"\r\n",(__Usual)"<CR>");
                            cPad = (__Usual)StrTran(cPad,(__Usual)"\r");
                            cPad = (__Usual)StrTran(cPad,(__Usual)"\n");
                            cPad = (__Usual)StrTran(cPad,(__Usual)"\u0002");
                            // In comma mode a value containing a comma is wrapped in quotes; the
                            // earlier quote removal means no inner quotes need escaping.
                            if (Instr((__Usual)",", cPad) && cSep == ",")
                            {
                                cPad = (__Usual)"\"" + Trim(cPad) + "\"";
                            }
                        }
                        else if (_array[ai - 1, 1] == "N")
                        {
                            // A numeric zero becomes an empty column; other values use the field's
                            // own length and decimals, so 12.5 in a field of length 8 with 2
                            // decimals gives "12.50".
                            if (_temp.FIELDGET( (__Usual)ai) == 0)
                            {
                                cPad = (__Usual)Space(0);
                            }
                            else
                            {
                                cPad = (__Usual)LTrim(Str(_temp.FIELDGET( (__Usual)ai),_array[ai - 1, 2],_array[ai - 1, 3]));
                            }
                        }
                        else if (_array[ai - 1, 1] == "D")
                        {
                            // Dates are written by DToS as an eight-character YYYYMMDD string.
                            cPad = (__Usual)DToS(_temp.FIELDGET( (__Usual)ai));
                        }
                        else if (_array[ai - 1, 1] == "L")
                        {
                            cPad = (__Usual)(_temp.FIELDGET( (__Usual)ai) == true ? "Y" : "N");
                        }
                        else
                        {
                            //memo fields are ignored
                            cPad = (__Usual)Space(0);
                        }
                        // In pipe mode any "|" inside a value is deleted so each record keeps its
                        // column count.
                        if (cSep == "|")
                        {
                            cPad = (__Usual)StrTran(cPad,cSep);
                        }
                        // The first column starts the line and every later one is prefixed with
                        // the separator.
                        if (ai == 1)
                        {
                            output = (__Usual)cPad;
                        }
                        else
                        {
                            output += (__Usual)cSep + cPad;
                        }
                    }
                    FWrite(filehandle,output + "\r\n");
                    oDCFxProcessed.CurrentText = Str(_temp.RecNo, 7);
                    _temp.Skip( (__Usual)1);
                }
            }
            _temp.Close();
            FClose(filehandle);
            return __Usual._NIL;
        }
        finally
        {
            // Writing the possibly extended file name back lets a caller that passed args by
            // reference see the name actually created.
            if (argCount >= 1)
            {
                args[0] = cCSVFile;
            }
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBPathSelect(params __Usual[] args)
    {
        string cFolde = "";
        // Builds a default path from the current drive and directory, e.g. drive "C" and directory
        // "DATA" give "C:\DATA".
        cFolde = CurDrive() + ":\\" + CurDir((__Usual)CurDrive() + ":");
        StandardFolderDialog FoldDialog = new StandardFolderDialog(this,"Select Folder",    // Title
        XSharp.RT.Functions.IsNil(oDCFolderSLE.Buffer) ? (__Usual)cFolde : (__Usual)AllTrim(oDCFolderSLE.Buffer),1);
        FoldDialog.Show();
        cFolde = (__Usual)AllTrim(FoldDialog.FolderName);
        // The box is left unchanged when the dialog returns no folder.
        if (!Empty(cFolde))
        {
            oDCFolderSLE.Buffer = (__Usual)cFolde;
        }
        FoldDialog.Destroy();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] args)
    {
        string FileOut = "";
        __Array _fnames;
        uint i;
        string cSep = "";
        string _path = "";
        // The global files are closed so each table can be opened directly; they are reopened at
        // the end of this method.
        ZipCodes.Functions.XCloseTheGlobals(false,(byte)2);
        cSep = (__Usual)"|";
        _path = (__Usual)AllTrim(oDCFolderSLE.Buffer);
        // Ensures the output path ends in a backslash so file names can be appended to it.
        if (SubStr3(_path,Len((__Usual)_path),1) != "\\")
        {
            _path += "\\";
        }
        // Source tables are taken from the global data path, while the folder box only decides
        // where the output goes.
        _fnames = Directory((__Usual)ZipCodes.Functions.GLOcDATAPATH + "*.KSH", __Usual._NIL);
        // With no files found the message is shown and the loop below runs zero times, so the
        // summary reports 0 files.
        if (Empty( _fnames))
        {
            ZipCodes.Functions.MsgBox((__Usual)("No KSH files in " + ZipCodes.Functions.GLOcDATAPATH),(__Usual)"Invalid Folder");
        }
        for (i = 1; i <= ALen( _fnames); i += 1)
        {
            FileOut = (__Usual)AllTrim(_fnames[(int)i-1,0]);
            // The output name is the upper-cased source name with ".KSH" replaced, so "note.ksh"
            // becomes "NOTE.CSV" in the chosen folder.
            CSVOutput(_path + StrTran(Upper(FileOut),(__Usual)".KSH",(__Usual)".CSV"),ZipCodes.Functions.GLOcDATAPATH + FileOut,cSep);
        }
        // After the loop i is one past the last file, so i - 1 is the number of files processed.
        oDCFxHelp.Buffer = (__Usual)("Finished.  " + LTrim(Str(i - 1, 3)) + " files processed in " + ZipCodes.Functions.GLOcDATAPATH + ".");
        if (ZipCodes.Functions.YesNoBox((__Usual)"Do you wish to reindex? (recommended)",(__Usual)"Reindex all files?"))
        {
            Reorganize();
        }
        ZipCodes.Functions.XOpenTheGlobals((byte)2);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Reorganize(params __Usual[] args)
    {
        string filealias = "";
        string cCDXFilename = "";
        // Both buttons are disabled so a second run cannot start while indexes are being rebuilt.
        oCCPBCancel.Disable();
        oCCPBStart.Disable();
        oDCFxHelp.Buffer = (__Usual)"Checking other users";
        // If the check of other users fails, the window closes and the method returns before any
        // file is touched.
        if (! ZipCodes.Functions.XCheckMultiIn((byte)1))
        {
            this.CloseWindow();
            ZipCodes.Functions.XCheckMultiOut();
            return __Usual._NIL;
        }
        oDCFxHelp.Buffer = (__Usual)"XGlobalFiles{}";
        XGlobalFiles XGlobal = new XGlobalFiles();
        oDCFxHelp.Buffer = (__Usual)"Closing Files";
        XGlobal.CloseAllGlobalFiles();
        XGlobal.Destroy();
        // The reference is cleared only when no garbage collection is running.
        if (!InCollect())
        {
            XGlobal = null;
        }
        // The window cannot be closed during the rebuild; the aborted flag checked inside the loop
        // is the way to stop it early.
        this.CannotCloseWindow();
        oDCFxHelp.Buffer = (__Usual)"Running File Reorganization";
        uint i;
        uint files = ALen( ZipCodes.Functions.GLOaCDXLIST);
        for (i = 1; i <= files; i += 1)
        {
            // DoEvents lets pending window messages, including an abort, be handled between files.
            DoEvents();
            if (lAbortWindow)
            {
                break;
            }
            filealias = (__Usual)ZipCodes.Functions.GLOaCDXLIST[(int)i-1];
            // Empty aliases and aliases whose data file does not exist are skipped.
            if (! Empty( filealias) && File( ZipCodes.Functions.XGetDatFileName((__Usual)filealias)))
            {
                cCDXFilename = (__Usual)ZipCodes.Functions.XGetCdxFileName((__Usual)filealias);
                // If the old index cannot be erased, the DOS error is shown and the index is still
                // rebuilt.
                if (! FErase((__Usual)cCDXFilename))
                {
                    ZipCodes.Functions.MsgBox(DosErrString(FError()),(__Usual)("DOS Error " + Str(FError(), 3)));
                }
                ZipCodes.Functions.XCdxfile((__Usual)filealias,(byte)1);
            }
        }
        XGlobal = new XGlobalFiles();
        XGlobal.OpenAllGlobalFiles();
        // A file that fails to reopen is reported by name in a system-modal message.
        if (XGlobal.AllFilesOpen == false)
        {
            ZipCodes.Functions.MsgBox((__Usual)"Program cannot open " + XGlobal.UnOpenedFile + (__Usual)". You cannot run the program.",this.Caption,(__Usual)(uint)(VOWin32APILibrary.Functions.MB_ICONHAND|VOWin32APILibrary.Functions.MB_SYSTEMMODAL|VOWin32APILibrary.Functions.MB_APPLMODAL));
        }
        XGlobal.Destroy();
        if (!InCollect())
        {
            XGlobal = null;
        }
        // Ends the multi-user check started above and allows closing again before the window
        // closes itself.
        ZipCodes.Functions.XCheckMultiOut();
        this.CanCloseWindow();
        this.CloseWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Collects the native strings made by String2Psz so the finally block can release them
        // whichever way the method ends.
        List<IntPtr> strHandles=new List<IntPtr>();
        try  
        {
            string cDirPath = "";
            cDirPath = (__Usual)CurDrive() + ":\\sqlprgs\\csv";
            // The sqlprgs\csv folder on the current drive is used as the default when changing
            // into it returns zero; otherwise the transfer path is used.
            if (DirChange(new __Psz(String2Psz(cDirPath,strHandles))) != 0)
            {
                cDirPath = (__Usual)ZipCodes.Functions.GLOcTRANPATH;
            }
            // Changes the current directory to the data path, leaving it there instead of in the
            // folder just tested.
            DirChange(new __Psz(String2Psz(ZipCodes.Functions.GLOcDATAPATH,strHandles)));
            oDCFolderSLE.Buffer = (__Usual)cDirPath;
            // The box is disabled, so the folder can be changed only through the path select
            // button.
            oDCFolderSLE.Disable();
            return true;
        }
        finally
        {
            String2PszRelease(strHandles);
        }        
    }
}
