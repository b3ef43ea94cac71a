/*
 * Migrates database tables to new record layouts. For each requested name containing .XYZ, it
 * walks the records of the existing table and appends each one to the matching .XYZ table, field
 * by field. Along the way it converts some character fields to numbers, remaps renamed or merged
 * fields for particular tables, and carries over deleted flags. It then swaps the new table in for
 * the old one. A FileStructWin window shows the file being updated and the record progress, and a
 * separate helper reads a field's length from a table's structure array.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
#pragma warning disable 618

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Returns true when the list is empty or every file was swapped in, and false for a single
        /// "NO" entry or when the old data file cannot be removed or renamed. In that false case,
        /// later files are not processed and the window is left open.
        /// </summary>
        public static bool XFixFileStructures( __Array aFiles, string cOldVersion )
        {
            uint b, l;
            uint n, r, x;
            string cField = "", cFile = "";
            uint nCand, nAppend;
            bool lDeleted;
            bool rc;
            __Array cb, cx;

            n = ALen(aFiles);

            if (n == 0)
            {
                return true;
            }

            // A lone "NO" entry is the only list that yields false without touching any file.
            if (n == 1 && __Usual.__InexactEquals(aFiles[0], "NO"))
            {
                return false;
            }

            // Each entry of cx holds a ".KSH" file name in its first column and a description in
            // its second; these are shown in the window's two message lines.
            cx = XFileArray();

            FileStructWin cw = new FileStructWin();

            for (b = 1; b <= n; ++b)
            {
                cField = (string)aFiles[(int)(b) - 1];
                // Only entries containing ".XYZ" are migrated; any other entry is skipped
                // silently.
                if (Instr(".XYZ", cField))
                {
                    // Removing the suffix gives the base table name; for example, "GLA.XYZ" gives
                    // "GLA", which names both the source table and the final data file.
                    cFile = StrTran(cField, ".XYZ");
                    cw.Caption = "Updating " + cFile + DATFILE_EXT;
                    // This is an inexact match against the base name plus ".KSH", so r is 0 only
                    // when no entry starts that way.
                    r = AScan(cx, new ScanPredicate(new UsualMapper<__Usual, __Usual>(
                            item => __Usual.__InexactEquals(((__Array)item)[0], cFile + ".KSH")),
                        " { |x| x[1] = cFile + \".KSH\" }"));
                    if (r != 0)
                    {
                        cw.DisplayMessage(1, cx[(int)(r) - 1, 0]);
                        cw.DisplayMessage(2, cx[(int)(r) - 1, 1]);
                    }
                    else
                    {
                        cw.DisplayMessage(1, cFile + DATFILE_EXT);
                        cw.DisplayMessage(2, "Not found in file list.");
                    }
                    // ofile1 is the existing table and the source of every record; ofile2 is the
                    // .XYZ table in the data path that receives the appended records.
                    var ofile1 = new XUseFile(cFile, "", false, false, 7);
                    var ofile2 = new XUseFile(GLOcDATAPATH + cField, "", false, false, 7);
                    __Array aStrucXYZ = (__Array)ofile1.DBStruct;
                    // nCand is nonzero only for CLIENT when its old structure has a CRRT field. It
                    // later decides whether the old data file is kept as .SAV or erased.
                    if (__StringEquals(cFile, "CLIENT"))
                    {
                        nCand = AScan(aStrucXYZ, new ScanPredicate(new UsualMapper<__Usual, __Usual>(
                                item => __Usual.__InexactEquals(((__Array)item)[0], "CRRT")),
                            " { |x| x[1] = \"CRRT\" }"));
                    }
                    else
                    {
                        nCand = 0;
                    }
                    cw.Show();
                    // The progress bar spans one step per source record, and cw.Advance moves it
                    // once per copied record.
                    IVarPut(__Usual.ToObject(cw.IndexBar), "Range32", new Range(1, ofile1.RecCount));
                    Send(cw.IndexBar, "Show");
                    uint nRecCnt;
                    nRecCnt = (uint) ofile1.RecCount;
                    nAppend = 0;
                    IVarPut(__Usual.ToObject(cw.FxRecords), "Buffer", Str2((double)nRecCnt, 7u));
                    uint fcount;
                    fcount = (uint) ofile1.FCount;
                    // For each source field, cb holds: the upper-cased trimmed name; its position
                    // in the new table (0 if absent); the current record's value; the old field
                    // type; and the new field type, or a space when the field is absent.
                    cb = ArrayNew(fcount, 5);
                    for (l = 1; l <= fcount; ++l)
                    {
                        cb[(int)(l) - 1, 0] = Upper(RTrim((string) ofile1.FieldName(l)));
                        cb[(int)(l) - 1, 1] = ofile2.FieldPos((string) cb[(int)(l) - 1, 0]);
                        cb[(int)(l) - 1, 3] = ofile1.FieldInfo(2, l);
                        cb[(int)(l) - 1, 4] = ofile2.FieldPos((string) cb[(int)(l) - 1, 0]) > (__Usual)
                            0
                                ? ofile2.FieldInfo(2, ofile2.FieldPos((string) cb[(int)(l) - 1, 0]))
                                : Space(1);
                    }

                    // Copying runs from the current record of ofile1 until end of file, appending
                    // exactly one new record per source record.
                    while (!(bool)ofile1.EoF)
                    {
                        // Lets the window repaint and respond while a large table is copied.
                        DoEvents();
                        for (l = 1; l <= fcount; ++l)
                        {
                            // For GLA, character fields whose names appear in the FB1AMT/FB2AMT
                            // list become numbers from their first 10 characters only. For
                            // example, "1234.50   ABC" gives Val("1234.50   ") = 1234.5.
                            if (__StringEquals(cFile, "GLA") &&
                                (Instr((string) cb[(int)(l) - 1, 0], "FB1AMT/FB2AMT") &&
                                 __Usual.__InexactEquals(cb[(int)(l) - 1, 3], "C")))
                            {
                                cb[(int)(l) - 1, 2] = Val(SubStr3((string) ofile1.FIELDGET(l), 1, 10));
                            }
                            else
                            {
                                // Character account-number fields in this list are converted whole
                                // with Val, so the new table receives a number.
                                if (Instr((string) cb[(int)(l) - 1, 0], "OANO/OANO2/LANO1/LANO2/F17ANO/F18ANO") &&
                                    __Usual.__InexactEquals(cb[(int)(l) - 1, 3], "C"))
                                {
                                    cb[(int)(l) - 1, 2] = Val((string) ofile1.FIELDGET(l));
                                }
                                else
                                    cb[(int)(l) - 1, 2] = ofile1.FIELDGET(l);
                            }
                        }

                        lDeleted = (bool)ofile1.Deleted;
                        // A blank record is appended to the new table, and the loop below fills it
                        // from the values buffered in cb.
                        ofile2.NoLockAppend();

                        for (l = 1; l <= fcount; ++l)
                        {
                            // A nonzero x means a field of the same name exists in the new table;
                            // a zero falls through to the per-table rename rules further down.
                            x = (uint) cb[(int)(l) - 1, 1];

                            if (x > 0)
                            {
                                // When the old IVBRANCH table has no F20ABBRV field, characters
                                // 144 to 153 of F20MSCDEF move into F20ABBRV and are blanked in
                                // place. For a 200-character value, F20MSCDEF keeps characters 1
                                // to 143, then ten spaces, then characters 154 to 200, so its
                                // length is unchanged.
                                if (cFile == "IVBRANCH" &&
                                    __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "F20MSCDEF") &&
                                    __Usual.__InexactEquals(ofile1.FieldPos("F20ABBRV"), 0))
                                {
                                    ofile2.FIELDPUT(PersonFields._f20abbrv, SubStr3((string) cb[(int)(l) - 1, 2], 144, 10));
                                    ofile2.FIELDPUT(PersonFields._f20mscdef,
                                        SubStr3((string) cb[(int)(l) - 1, 2], 1, 143) + Space(10) +
                                        SubStr2((string) cb[(int)(l) - 1, 2], 154));
                                }
                                else
                                {
                                    // For ROPN, a character OMAIL value is written into OLTR
                                    // instead of a same-named field.
                                    if (cFile == "ROPN" &&
                                        __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "OMAIL") &&
                                        __Usual.__InexactEquals(cb[(int)(l) - 1, 3], "C"))
                                    {
                                        ofile2.FIELDPUT(PersonFields._oltr,
                                            cb[(int)(l) - 1, 2]);
                                    }
                                    else
                                    {
                                        // The default case writes the value to the field of the
                                        // same name, looked up by symbol.
                                        ofile2.FIELDPUT(String2Symbol((string) cb[(int)(l) - 1, 0]),
                                            cb[(int)(l) - 1, 2]);
                                    }
                                }
                            }
                            else if (cFile == "MAS" && __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "FE1"))
                            {
                                // FE1 to FE12 are read directly from the source record and
                                // combined with + into FVOTES.
                                cb[(int)(l) - 1, 2] =
                                    ofile1.FIELDGET(PersonFields._fe1) +
                                    ofile1.FIELDGET(PersonFields._fe2) +
                                    ofile1.FIELDGET(PersonFields._fe3) +
                                    ofile1.FIELDGET(PersonFields._fe4) +
                                    ofile1.FIELDGET(PersonFields._fe5) +
                                    ofile1.FIELDGET(PersonFields._fe6) +
                                    ofile1.FIELDGET(PersonFields._fe7) +
                                    ofile1.FIELDGET(PersonFields._fe8) +
                                    ofile1.FIELDGET(PersonFields._fe9) +
                                    ofile1.FIELDGET(PersonFields._fe10) +
                                    ofile1.FIELDGET(PersonFields._fe11) +
                                    ofile1.FIELDGET(PersonFields._fe12);
                                ofile2.FIELDPUT(PersonFields._fvotes, cb[(int)(l) - 1, 2]);
                                // This skips the next eleven buffer slots; together with the
                                // loop's own increment, it assumes FE2 to FE12 sit right after FE1
                                // in the source field order.
                                l += 11;
                            }
                            else if (cFile == "IVBRANCH" && __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "F20TEL"))
                            {
                                // These branches run only when the old name is absent from the new
                                // table. Each copies the value into its renamed field: F20TEL to
                                // F20TEL1, FSTR to FADDR1, FCTY to FCITY, FEYA to FSTATE, and
                                // FCANDADDR to FCANDADR1.
                                ofile2.FIELDPUT(PersonFields._f20tel1,
                                    cb[(int)(l) - 1, 2]);
                            }
                            else if (cFile == "LOC" && __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "FSTR"))
                            {
                                ofile2.FIELDPUT(PersonFields._faddr1,
                                    cb[(int)(l) - 1, 2]);
                            }
                            else if (cFile == "LOC" && __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "FCTY"))
                            {
                                ofile2.FIELDPUT(PersonFields._fcity,
                                    cb[(int)(l) - 1, 2]);
                            }
                            else if (cFile == "LOC" && __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "FEYA"))
                            {
                                ofile2.FIELDPUT(PersonFields._fstate,
                                    cb[(int)(l) - 1, 2]);
                            }
                            else if (cFile == "IVBRANCH" && __Usual.__InexactEquals(cb[(int)(l) - 1, 0], "FCANDADDR"))
                            {
                                ofile2.FIELDPUT(PersonFields._fcandadr1,
                                    cb[(int)(l) - 1, 2]);
                            }
                        }

                        // The deleted flag was read before appending, so the new record gets the
                        // same deletion mark as its source.
                        if (lDeleted)
                        {
                            ofile2.Delete();
                        }

                        IVarPut(__Usual.ToObject(cw.FxProcessed), "Buffer", Str2((double)++nAppend, 7u));
                        cw.Advance(1);
                        ofile1.Skip(1);
                    }

                    // Both tables are closed before any file is erased or renamed.
                    ofile1.Close();
                    cw.DisplayMessage(2, "Fixing Account Numbers");
                    IVarPut(__Usual.ToObject(cw.IndexBar), "Position", 1);
                    ofile2.Close();
                    // The old index is erased and its result is not checked.
                    FErase(GLOcDATAPATH + cFile + CDXFILE_EXT);
                    // For CLIENT with CRRT, the old data file is kept as .SAV; every other table's
                    // old data file is deleted.
                    if (nCand != 0)
                    {
                        rc = FRename(GLOcDATAPATH + cFile + DATFILE_EXT, GLOcDATAPATH + cFile + ".SAV");
                    }
                    else
                    {
                        rc = FErase(GLOcDATAPATH + cFile + DATFILE_EXT);
                    }

                    // If the old data file cannot be removed, the DOS error is shown and the whole
                    // run stops with false.
                    if (!rc)
                    {
                        MsgBox(DosErrString(FError()), GLOcDATAPATH + cFile + DATFILE_EXT);
                        return false;
                    }

                    // The new .XYZ table takes the data file's name. A failure here only shows the
                    // error, and the loop continues with the next file.
                    if (!FRename(GLOcDATAPATH + cField, GLOcDATAPATH + cFile + DATFILE_EXT))
                    {
                        MsgBox(DosErrString(FError()), GLOcDATAPATH + cField);
                    }
                }
            }

            cw.CloseWindow();
            return true;
        }

        /// <summary>
        /// Returns 0 when the structure array is empty or has no matching field.
        /// </summary>
        public static int XGetFieldLen(string cFile, string cField)
        {
            int rc = 0;
            cFile = Upper(cFile);
            __Array aFields = XFileStructureArray(cFile);
            if (!Empty(aFields))
            {
                // Names are compared with exact equality after trimming both sides. Only the file
                // name is upper-cased, so cField must match the stored case.
                uint l = AScan(aFields, new ScanPredicate(new UsualMapper<__Usual, __Usual>(
                        item => AllTrim((string)((__Array)item)[0]) == AllTrim(cField)),
                    " { |x|, ALLTRIM( x[1] ) == ALLTRIM( cField)  }"));

                if (l != 0)
                {
                    // The third column of a structure entry is read as the length, converted
                    // through double to int.
                    rc = (int)(double) aFields[(int)(l) - 1, 2];
                }
            }
            return rc;
        }

        public static void XMakeNewFiles(string cParFile)
        {
            if (!(File(XGetDatFileName(cParFile))))
            {
            }
        }
    }
}
