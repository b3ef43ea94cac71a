/*
 * Exports donor rows from the work file `GLOoIVLETWRK` as comma-separated lines, each ending in CR
 * LF, to a file handle passed as the first argument. `Special3` writes one line per work-file row,
 * adding receipt statistics gathered from `oIvRopnKsh` and a value from `oIvMaster`. `Special4`
 * first scans the work file to size its gift columns, then writes one line per run of rows that
 * share a file number. Both methods build their header from whichever optional fields the work
 * file has, and both reuse the class members `cClient` and `nClient` as the current donor key.
 */
using XSharp;
using XSharp.RDD;
using System;
using System.Linq;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class FileSearch : XDataWindow {
    /// <summary>
    /// Writes a header and then one line per work-file row to the handle in `x[0]`, and returns how
    /// many data lines it wrote, not counting the header. The optional columns are chosen once from
    /// the work file's structure, and the same flags pick the values on every row, so the header
    /// and the data columns stay aligned.
    /// </summary>
    public virtual __Usual Special3(params __Usual[] x) {
        int nArgs = x?.Length ?? 0;
        __Usual hIn = nArgs >= 1 ? x[0] : __Usual._NIL;
        int Cnt;
        string cField = "";
        string cEnv = "";
        string cLine = "";
        // The later `Seek` on `oIvRopnKsh` by file number and the forward scan that follows both
        // depend on the FILE order being active.
        oIvRopnKsh.SetOrder("FILE");
        DataFile.SetOrder("FILE");
        __Date dDate;
        int nCount;
        __Float nAmt;
        __Float nMaxAmt;
        __Float nMaxAmtLast;
        __Date dDateLast;
        bool bName = false;
        bool bAdd1 = false;
        bool bAdd2 = false;
        bool bCity = false;
        bool bState = false;
        bool bZip = false;
        bool bPhone1 = false;
        bool bPhone2 = false;
        bool bPhone3 = false;
        bool bCell = false;
        bool bFax = false;
        bool bEmail1 = false;
        // The header always starts with these two columns, and each optional field found by
        // `FieldPos` adds one more. The PHONE1, PHONE2 and PHONE3 fields are listed under the
        // names Home, Work and Other.
        cField = "FileNum,Dist";
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("NAME") > 0) {
            bName = true;
            cField = cField + ",Name";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ADDRESS1") > 0) {
            bAdd1 = true;
            cField = cField + ",Address1";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ADDRESS2") > 0) {
            bAdd2 = true;
            cField = cField + ",Address2";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("CITY") > 0) {
            bCity = true;
            cField = cField + ",City";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("STATE") > 0) {
            bState = true;
            cField = cField + ",State";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ZIP") > 0) {
            bZip = true;
            cField = cField + ",Zip";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("PHONE1") > 0) {
            bPhone1 = true;
            cField = cField + ",Home";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("PHONE2") > 0) {
            bPhone2 = true;
            cField = cField + ",Work";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("PHONE3") > 0) {
            bPhone3 = true;
            cField = cField + ",Other";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("CELL") > 0) {
            bCell = true;
            cField = cField + ",Cell";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("FAX") > 0) {
            bFax = true;
            cField = cField + ",Fax";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("EMAIL1") > 0) {
            bEmail1 = true;
            cField = cField + ",Email";
        }
        Cnt = 0;
        // These six summary columns are appended to every line, including rows with no receipts,
        // so every line has the same number of columns.
        cField = cField + ",Receipts,Total,Last,Last_Date,High,High_Date";
        // The `__Usual` first argument is cast to a native handle, so the caller must pass a
        // handle to a file that is already open for writing.
        FWrite((IntPtr)hIn, cField + (char)13 + (char)10);
        ZipCodes.Functions.GLOoIVLETWRK.GoTop();
        // The work file is walked from the top in its current order. One line is written per
        // record, so duplicate file numbers give duplicate lines.
        while (!(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF) {
            cClient = ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum);
            // `cClient` keeps the raw field value, which is used for the `oIvRopnKsh` seek, and
            // `nClient` is its numeric form, which is used for the master seek and for the run
            // comparison below.
            nClient = (uint)Val((string)cClient);
            oIvMaster.Seek(nClient, false, false);
            // The Dist column is `_fhouse` from whichever master record the `Seek` left as
            // current, formatted with width 3 and no decimals.
            cLine = ZipCodes.Functions.NtoC((__Float)oIvMaster.FIELDGET(FormFieldSymbols._fhouse), 3, 0);
            cEnv = AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum)) + "," + cLine;
            if (bName) {
                // Free-text fields go through `CommaStr` before they are appended. State, zip and
                // phone values are only trimmed.
                cEnv = cEnv + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._name)));
            }
            if (bAdd1) {
                cEnv = cEnv + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address1)));
            }
            if (bAdd2) {
                cEnv = cEnv + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address2)));
            }
            if (bCity) {
                cEnv = cEnv + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._city)));
            }
            if (bState) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._state));
            }
            if (bZip) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._zip));
            }
            if (bPhone1) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._phone1));
            }
            if (bPhone2) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._phone2));
            }
            if (bPhone3) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._phone3));
            }
            if (bCell) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._cell));
            }
            if (bFax) {
                cEnv = cEnv + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._fax));
            }
            if (bEmail1) {
                cEnv = cEnv + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._email1)));
            }
            // When receipts exist, the first matching record seeds the count, the total, the
            // highest amount and the latest date. The loop then reads forward while `_oano` still
            // equals `nClient`.
            if ((bool)oIvRopnKsh.Seek(cClient, false, false)) {
                nAmt = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                nMaxAmt = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                nMaxAmtLast = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                dDateLast = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
                dDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
                nCount = 1;
                oIvRopnKsh.Skip(1);
                // The scan stops at the first record with a different account number, so it counts
                // only the block of records that are next to each other under the FILE order.
                while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._oano), nClient) && !(bool)oIvRopnKsh.EoF) {
                    nCount = nCount + 1;
                    nAmt = nAmt + (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                    // Because the test is `>=`, a later receipt that ties the high amount replaces
                    // its date. For example, receipts of 50 (Jan), 100 (Mar) and 100 (Feb) in
                    // index order give High 100 with the Feb date.
                    if ((__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt) >= nMaxAmt) {
                        nMaxAmt = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        dDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
                    }
                    // With the same three receipts, Mar is at least Jan, so Last becomes 100/Mar,
                    // and Feb is earlier than Mar, so the third receipt leaves it alone. The
                    // output is Receipts 3, Total 250, Last 100, Last_Date Mar.
                    if ((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= dDateLast) {
                        nMaxAmtLast = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
                        dDateLast = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
                    }
                    oIvRopnKsh.Skip(1);
                }
            } else {
                // With no receipts the statistics are reset to zero and the dates to an empty date
                // from ten blanks, so no values carry over from the previous donor.
                dDateLast = dDate = CToD(Space(10));
                nCount = 0;
                nMaxAmtLast = nMaxAmt = nAmt = 0;
            }
            // The count is formatted to width 4 and the money values to width 12 with 2 decimals,
            // then each is left-trimmed. The columns follow the header order: Receipts, Total,
            // Last, Last_Date, High, High_Date.
            cEnv = cEnv + "," + LTrim(ZipCodes.Functions.NtoC((__Float)nCount, 4, 0)) + "," + LTrim(ZipCodes.Functions.NtoC(nAmt, 12, 2)) + "," + LTrim(ZipCodes.Functions.NtoC(nMaxAmtLast, 12, 2)) + "," + ZipCodes.Functions.XDtoC(dDateLast) + "," + LTrim(ZipCodes.Functions.NtoC(nMaxAmt, 12, 2)) + "," + ZipCodes.Functions.XDtoC(dDate);
            FWrite((IntPtr)hIn, cEnv + (char)13 + (char)10);
            Cnt = Cnt + 1;
            ZipCodes.Functions.GLOoIVLETWRK.Skip(1);
        }
        // The returned count equals the number of work-file records visited.
        return Cnt;
    }
    /// <summary>
    /// Writes a header and then one line per group of consecutive work-file rows that share a file
    /// number, listing up to `nGifts` gifts per group. It returns the number of groups written.
    /// </summary>
    public virtual __Usual Special4(params __Usual[] x) {
        int nArgs = x?.Length ?? 0;
        __Usual hIn = nArgs >= 1 ? x[0] : __Usual._NIL;
        int Cnt;
        int nCnt;
        int nGifts;
        int nRecNo;
        string cGifts;
        string cLine = "";
        string nCntStr = "";
        string cNum = "";
        string cDesp = "";
        __Float nAmt4;
        // The optional name, address and email columns are chosen from the work file's structure
        // here. Both the header and each data line use these same flags.
        cLine = "FileNum,Key";
        bool bName = false;
        bool bMName = false;
        bool bFirst = false;
        bool bLast = false;
        bool bPrefix = false;
        bool bSuffix = false;
        bool bEnv = false;
        bool bTitle = false;
        bool bGreet = false;
        bool bComp = false;
        bool bAdd1 = false;
        bool bAdd2 = false;
        bool bCity = false;
        bool bState = false;
        bool bZip = false;
        bool bEmail1 = false;
        bool bEmail2 = false;
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("NAME") > 0) {
            bName = true;
            cLine = cLine + ",Name";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("PREFIX") > 0) {
            bPrefix = true;
            cLine = cLine + ",Prefix";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("FIRSTNAME") > 0) {
            bFirst = true;
            cLine = cLine + ",First";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("MNAME") > 0) {
            bMName = true;
            cLine = cLine + ",Middle";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("LASTNAME") > 0) {
            bLast = true;
            cLine = cLine + ",Last";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("SUFFIX") > 0) {
            bSuffix = true;
            cLine = cLine + ",Suffix";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ENVNAME") > 0) {
            bEnv = true;
            cLine = cLine + ",EnvName";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("TITLE") > 0) {
            bTitle = true;
            cLine = cLine + ",Title";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("GREETING") > 0) {
            bGreet = true;
            cLine = cLine + ",Greeting";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("COMPANY") > 0) {
            bComp = true;
            cLine = cLine + ",Company";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ADDRESS1") > 0) {
            bAdd1 = true;
            cLine = cLine + ",Address1";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ADDRESS2") > 0) {
            bAdd2 = true;
            cLine = cLine + ",Address2";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("CITY") > 0) {
            bCity = true;
            cLine = cLine + ",City";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("STATE") > 0) {
            bState = true;
            cLine = cLine + ",State";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("ZIP") > 0) {
            bZip = true;
            cLine = cLine + ",Zip";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("EMAIL1") > 0) {
            bEmail1 = true;
            cLine = cLine + ",Email";
        }
        if ((int)ZipCodes.Functions.GLOoIVLETWRK.FieldPos("EMAIL2") > 0) {
            bEmail2 = true;
            cLine = cLine + ",Email2";
        }
        // `nGifts` ends up as the size of the largest run of same-numbered rows, and it sets how
        // many five-column gift blocks the header gets.
        Cnt = 0;
        nGifts = 0;
        cLine = cLine + ",In_File,Total";
        ZipCodes.Functions.GLOoIVLETWRK.GoTop();
        // This first pass moves the work file to its end and writes nothing. The inner loop
        // consumes one run of equal file numbers, and the outer loop then starts on the next run.
        while (!(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF) {
            cNum = (string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum);
            nCnt = 0;
            while (__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum), cNum) && !(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF) {
                nCnt = nCnt + 1;
                ZipCodes.Functions.GLOoIVLETWRK.Skip(1);
            }
            if (nCnt > nGifts) {
                nGifts = nCnt;
            }
        }
        // The cap is 20 gift blocks. For example, if the largest run has 3 rows, the header ends
        // with Code1..Amount1 through Code3..Amount3.
        nGifts = Math.Min(nGifts, 20);
        for (int nIdx = 1; nIdx <= nGifts; nIdx++) {
            // `Str2` pads the index to width 2 (" 7") and `LTrim` removes the pad, so the names
            // are Code7 and not "Code 7".
            nCntStr = LTrim(Str2((__Float)nIdx, 2));
            cLine = cLine + ",Code" + nCntStr + ",Desc" + nCntStr + ",Date" + nCntStr + ",D" + nCntStr + ",Amount" + nCntStr;
        }

        // Only now is the header written, because its gift columns depend on the count from the
        // first pass. The work file then goes back to the top for the second pass.
        FWrite((IntPtr)hIn, cLine + (char)13 + (char)10);
        ZipCodes.Functions.GLOoIVLETWRK.GoTop();
        // Each iteration reads the person fields from the first row of a group. The inner gift
        // loop moves the work file past the whole group, so the outer loop has no `Skip` of its
        // own.
        while (!(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF) {
            cClient = ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum);
            nClient = (uint)Val((string)cClient);
            // The Key column is the work-file key field passed through `XSayKeyAbbrv`.
            cLine = AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum)) + "," + ZipCodes.Functions.XSayKeyAbbrv((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._key));
            if (bName) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._name)));
            }
            if (bPrefix) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._prefix)));
            }
            if (bFirst) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._firstname)));
            }
            if (bMName) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._mname)));
            }
            if (bLast) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._lastname)));
            }
            if (bSuffix) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._suffix)));
            }
            if (bEnv) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._envname)));
            }
            if (bTitle) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._title)));
            }
            if (bGreet) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._greeting)));
            }
            if (bComp) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._company)));
            }
            if (bAdd1) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address1)));
            }
            if (bAdd2) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._address2)));
            }
            if (bCity) {
                cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._city)));
            }
            if (bState) {
                cLine = cLine + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._state));
            }
            if (bZip) {
                cLine = cLine + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._zip));
            }
            // The email columns are written whenever the work file has them, after a Seek of the
            // donor's number in the master file. The values themselves are read from the work file.
            if (bEmail1 || bEmail2) {
                oIvMaster.Seek(nClient, false, false);
                if (bEmail1) {
                    cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._email1)));
                }
                if (bEmail2) {
                    cLine = cLine + "," + ZipCodes.Functions.CommaStr(AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._email2)));
                }
            }
            // The gift accumulators are reset per group. `cGifts` starts empty, and each gift adds
            // a block that starts with a comma.
            nCnt = 0;
            nAmt4 = 0;
            cGifts = Space(0);
            // Rows are consumed while their file number matches `cClient` from the group's first
            // row. Every row is skipped past, even when it is not written.
            while (__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._filenum), cClient) && !(bool)ZipCodes.Functions.GLOoIVLETWRK.EoF) {
                // Rows after the first `nGifts` in a group are skipped without being counted. Both
                // In_File and Total therefore cover only the written gifts, so In_File can never
                // be more than `nGifts`.
                if (nCnt < nGifts) {
                    nCnt = nCnt + 1;
                    nAmt4 = nAmt4 + (__Float)Val((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._amount));
                    cDesp = ZipCodes.Functions.CommaStr((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._desc));
                    if (ZipCodes.Functions.GLOnPROFILE == 3) {
                        // When `GLOnPROFILE` is 3, the characters of `_util` from the second
                        // position onward are read as a record number in `oIvRopnKsh`. That record
                        // is visited only for the auction item codes below, and only when `_util`
                        // compares inexactly equal to "C".
                        nRecNo = (int)Val(SubStr2((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._util), 2));
                        // AUC Export Descriptions
                        if (__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._itemcode), "AUCWINBID") && __Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._util), "C")) {
                            // `GoTo` moves `oIvRopnKsh` by physical record number, so index order
                            // plays no part. The description is replaced with the prefixed
                            // `_ocommnt` of that record.
                            oIvRopnKsh.GoTo(nRecNo);
                            cDesp = ZipCodes.Functions.CommaStr("Auction winning bidder: " + (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._ocommnt));
                        } else if ((__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._itemcode), "AUCITEMDON") || __StringEquals(SubStr3((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._itemcode), 1, 6), "AUCDON")) && __Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._util), "C")) {
                            // This branch covers the exact code AUCITEMDON and any code whose
                            // first six characters are AUCDON. Both lead to the same lookup by
                            // record number with a different label.
                            oIvRopnKsh.GoTo(nRecNo);
                            cDesp = ZipCodes.Functions.CommaStr("Auction item donor: " + (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._ocommnt));
                        }
                    }
                    // Each gift adds five values (code, description, date, a literal "$", amount),
                    // which match the Code, Desc, Date, D and Amount header names.
                    cGifts = cGifts + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._itemcode)) + "," + cDesp + "," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._itemdate)) + ",$," + AllTrim((string)ZipCodes.Functions.GLOoIVLETWRK.FIELDGET(FormFieldSymbols._amount));
                }
                ZipCodes.Functions.GLOoIVLETWRK.Skip(1);
            }
            // In_File is formatted to width 2 and Total to width 10 with 2 decimals, then both are
            // trimmed. A group with fewer gifts than `nGifts` produces a shorter line than the
            // header, because no empty blocks are added.
            FWrite((IntPtr)hIn, cLine + "," + LTrim(ZipCodes.Functions.NtoC((__Float)nCnt, 2, 0)) + "," + LTrim(ZipCodes.Functions.NtoC(nAmt4, 10, 2)) + cGifts + (char)13 + (char)10);
            Cnt = Cnt + 1;
        }
        // Returns the number of file-number groups written, which can be fewer than the number of
        // work-file rows.
        return Cnt;
    }
}
