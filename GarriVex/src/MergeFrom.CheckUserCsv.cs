/*
 * Checks a delimited import file before a merge and builds the window that previews it. It finds
 * the line terminator and whether tabs or vertical tabs separate the fields, counts the lines,
 * then rewinds and treats the first line as a possible header row. It matches that row's names
 * against a list of familiar column labels, and uses the result to keep the names or to ask the
 * user whether to keep them. It then fills the field-mapping grid, reads up to 1001 rows to
 * measure the widest value in each column, closes the file and shows the preview. It returns false
 * only when the terminator is neither CRLF nor a single character.
 */
using System;
using XSharp;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;
using Commands = WindowCommands.Functions;
using Voter = ZipCodes.Functions;

public partial class MergeFrom : MergeImport
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual CheckUserCSV(params __Usual[] args)
    {
        const int BrowseWindowId = 700;
        const uint BufferSize = 2048;

        // The browse window is created on the first call and reused by later calls. Below, this
        // method uses only its field-names checkbox and its grid.
        if (oMergeBrowseWin == null)
        {
            oMergeBrowseWin = new MergeBrowseWindow(Owner);
            oMergeBrowseWin.ParentWd = this;
            oMergeBrowseWin.WindowID = BrowseWindowId;
        }

        oDCInFileFx.Show();
        oDCFxInFile.Show();
        oDCProcessedFx.Show();
        oDCFxProcessed.Show();

        nRecords = 0;
        lIsCSV = true;
        // A CRLF file is read with FReadLine2 and any other single-character terminator with
        // XReadLine. A longer terminator, or an empty one (SLen of 0), leads to the refusal below.
        cLineTerm = Commands.XCheckTerminator(Commands.pIMPORT, BufferSize);

        if (cLineTerm == "\r\n")
        {
            CurrentLine = Core.FReadLine2(Commands.pIMPORT, BufferSize);
        }
        else if (Core.SLen(cLineTerm) == 1)
        {
            CurrentLine = Commands.XReadLine(Commands.pIMPORT, BufferSize, cLineTerm);
        }
        else
        {
            Voter.MsgBox("The system cannot import a file of this type.  Call tech support to see if there's an upgrade available.  You may first need to send Tordanix a sample of this file.", "Unrecognized file type (1)");
            return false;
        }

        // Only the first line decides the separator, and a tab (9) wins over a vertical tab (11).
        // A value of 0 means the fields are already comma separated, so nothing is replaced before
        // XComma2Array splits a line.
        byte delimiter;
        if (Core.Instr("\t", CurrentLine))
            delimiter = 9;
        else if (Core.Instr("\v", CurrentLine))
            delimiter = 11;
        else
            delimiter = 0;

        // These local functions capture delimiter and cLineTerm, so every later read uses the
        // terminator and separator chosen from the first line.
        string NormalizeDelimiter(string line)
        {
            return delimiter > 0 ? line?.Replace((char)delimiter, ',') : line;
        }

        string ReadNextLine()
        {
            string line = cLineTerm == "\r\n"
                ? Core.FReadLine2(Commands.pIMPORT, BufferSize)
                : Commands.XReadLine(Commands.pIMPORT, BufferSize, cLineTerm);
            return NormalizeDelimiter(line);
        }

        CurrentLine = NormalizeDelimiter(CurrentLine);

        HelpText.Buffer = "Counting records . . . Please wait";
        // nRecords counts each line read after the one already consumed above. The running total
        // shows in the processed box, and the final count goes to the in-file box.
        while (!Core.FEof(Commands.pIMPORT))
        {
            CurrentLine = ReadNextLine();
            nRecords++;
            oDCFxProcessed.Buffer = Rt.Str2(nRecords, 7);
        }
        oDCFxInFile.Buffer = Rt.Str2(nRecords, 7);

        // The counting loop left the handle at end of file, so it must be rewound. The first line
        // is then read again and split as the candidate header.
        XSharp.Core.Functions.FSeek(Commands.pIMPORT, 0);
        CurrentLine = ReadNextLine();
        CachedFolderList = Voter.XComma2Array(CurrentLine, false, 0);

        var knownColumns = new __Array(new __Usual[] {
            "NAME", "FIRST", "FIRST NAME", "FIRSTNAME", "FIRST_NAME", "FNAME",
            "MIDDLE", "MIDDLE NAME", "MNAME", "MIDDLENAME", "MIDDLE_NAME",
            "LAST", "LAST NAME", "LNAME", "LASTNAME", "LAST_NAME",
            "LINE_01", "LINE_02", "LINE_03",
            "ADDRESS", "ADDR1", "ADDRESS1", "MAILADDR1", "MAILCITY", "ENVNAME",
            "CITY", "STATE", "STATE_CODE", "ZIP", "ZIP CODE", "ZIP_5", "ZIP_4",
            "DBREC", "HHREC", "RNCID", "COUNTYNAME", "AMOUNT", "EMPLID",
            "BUSINESS_UNIT", "DESCR_1", "PAY DATE", "STATE/PROVINCE", "ZIP CODE",
            "EMPLOYEE NUMBER", "PHONE", "SENATE", "HOUSE", "EMAIL", "POSITION",
            "LAST NAME FIRST NAME", "DATE",
            "DONOR FIRST NAME", "DONOR LAST NAME", "DONOR ADDR1", "DONOR ADDR2",
            "DONOR CITY", "DONOR STATE", "DONOR ZIP", "DONOR OCCUPATION",
            "DONOR EMPLOYER", "DONOR EMAIL", "DONOR PHONE", "CHECK NUMBER",
            "EMPLOYER ADDR1", "EMPLOYER ADDR2", "EMPLOYER CITY", "EMPLOYER STATE", "EMPLOYER ZIP"
        });

        // A header cell counts as recognized when its trimmed, upper-cased text is found in
        // knownColumns.
        byte recognized = 0;
        for (uint i = 1; i <= Rt.ALen(CachedFolderList); i++)
        {
            string columnName = Core.AllTrim(Core.Upper((string)CachedFolderList[(int)i - 1]));
            if (Rt.AScan(knownColumns, columnName) != 0)
                recognized++;
        }

        var columns = new __Array(new __Usual[0]);
        object fieldNamesBox = __Usual.ToObject(oMergeBrowseWin.FieldNamesCBX);
        // A box the user has already ticked is left as it is. Otherwise three or more matches tick
        // it, and fewer lead to a yes/no prompt whose answer sets it. With recognized at 2, the
        // prompt begins "Only two column names were recognized."
        if (!(bool)Rt.IVarGet(fieldNamesBox, "Checked"))
        {
            if (recognized < 3)
            {
                string prompt;
                if (recognized > 0)
                    prompt = "Only " + (recognized != 1 ? "two column names were" : "one column name was") + " recognized.  ";
                else
                    prompt = "The system didn't recognized any column names.  ";

                Rt.IVarPut(fieldNamesBox, "Checked",
                    Voter.YesNoBox(prompt + "Do you still wish to keep the names in the first row?  (Answer YES if you're not sure).", "Unrecognized Column Labels"));
            }
            else
            {
                Rt.IVarPut(fieldNamesBox, "Checked", true);
            }
        }

        // Each column becomes a mapping entry of its name and 1-based position, plus a browse
        // field of type C whose width starts at 1. Without a header the names are generated, so
        // the third column is called FIELD 3.
        oTPTABSTRUCT.IData = new __Array(new __Usual[0]);
        for (uint i = 1; i <= Rt.ALen(CachedFolderList); i++)
        {
            string columnName;
            if ((bool)Rt.IVarGet(fieldNamesBox, "Checked"))
                columnName = Core.AllTrim((string)CachedFolderList[(int)i - 1]);
            else
                columnName = "FIELD " + Core.LTrim(Rt.Str2(i, 3));

            Rt.AAdd((__Array)oTPTABSTRUCT.IData, new __Array(new __Usual[] { columnName, (int)i }));
            Rt.AAdd(columns, new __Array(new __Usual[] { columnName, "C", 1, 0, columnName }));
        }

        Voter.XBuildGrid((solreTor.bBrowser.bBrowser)__Usual.ToObject(oTPTABSTRUCT.bImportFields), (__Array)oTPTABSTRUCT.IHeader, (__Array)oTPTABSTRUCT.IData);
        oTPTABSTRUCT.DefaultFields();

        // From here on, CachedFolderList holds the fields of the row being measured.
        uint columnCount = Rt.ALen(columns);
        CachedFolderList = Rt.ArrayNew(columnCount);
        var rows = new __Array(new __Usual[0]);

        HelpText.Buffer = "Checking Fields . . . Please wait";
        uint rowsRead = 0;
        if (!(bool)Rt.IVarGet(fieldNamesBox, "Checked"))
        {
            // With no header row, the first line read above is the first data row.
            CachedFolderList = Voter.XComma2Array(CurrentLine, false, 0);
            // Math.Min limits the width pass to the header's column count, so a longer row can't
            // index outside columns. The whole row is still stored.
            for (uint i = 1; i <= Math.Min(Rt.ALen(CachedFolderList), columnCount); i++)
            {
                CurrentFieldLength = Core.SLen((string)CachedFolderList[(int)i - 1]);
                if (CurrentFieldLength > (uint)columns[(int)i - 1, 2])
                    columns[(int)i - 1, 2] = CurrentFieldLength;
            }
            Rt.AAdd(rows, CachedFolderList);
            rowsRead++;
        }
        while (!Core.FEof(Commands.pIMPORT))
        {
            Rt.DoEvents();
            CurrentLine = ReadNextLine();
            CachedFolderList = Voter.XComma2Array(CurrentLine, false, 0);
            uint fieldCount = Rt.ALen(CachedFolderList);

            // A width only grows. A 12-character value in a column whose width is 5 raises that
            // width to 12.
            for (uint i = 1; i <= Math.Min(fieldCount, columnCount); i++)
            {
                CurrentFieldLength = Core.SLen((string)CachedFolderList[(int)i - 1]);
                if (CurrentFieldLength > (uint)columns[(int)i - 1, 2])
                    columns[(int)i - 1, 2] = CurrentFieldLength;
            }

            Rt.AAdd(rows, CachedFolderList);
            rowsRead++;
            oDCFxProcessed.Buffer = Rt.Str2(rowsRead, 7);
            // The check comes after the increment, so rows holds at most 1001 rows whether or not
            // the first line was a header.
            if (rowsRead > 1000)
                break;
        }

        Core.FClose(Commands.pIMPORT);

        HelpText.Buffer = "";
        oDCFxProcessed.Buffer = "";

        // The preview grid gets the widths measured above, so each column fits the longest value
        // in the sample.
        Voter.XBuildGrid((solreTor.bBrowser.bBrowser)__Usual.ToObject(oMergeBrowseWin.bImportBrowser), columns, rows);
        oMergeBrowseWin.Show();
        return true;
    }
}
