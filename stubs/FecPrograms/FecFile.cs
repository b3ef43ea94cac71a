// Part of the stand-in for the FEC's programs (see Java.cs): an electronic filing as the program's
// FEC writers make it (FECForm3Print, FECPrintBase's schedules, FECForm1Print, ...): CR LF ends a
// record, character 28 parts its fields; line 1 is the header naming the software, line 2 the form.
// Check applies the rules those writers follow and reports each line and field that breaks one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

sealed class FecFile
{
    private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
    private static readonly string[] Forms = { "F1", "F1M", "F2", "F3", "F3P", "F3X", "F6", "F24", "F99" };
    private static readonly string[] Entities = { "IND", "CAN", "ORG", "COM", "PAC", "PTY", "CCM" };

    public readonly string FullPath;
    public readonly string Name;
    private readonly List<string[]> aLines = new List<string[]>();
    private readonly List<string> aMessages = new List<string>();
    public int Errors;
    private int nWarnings;

    public FecFile(string cPath)
    {
        FullPath = cPath;
        Name = Path.GetFileName(cPath);
        if (File.Exists(cPath))
        {
            foreach (string cLine in File.ReadAllText(cPath, Latin1).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                aLines.Add(cLine.Split('\u001C'));
            }
            while (aLines.Count > 0 && aLines[aLines.Count - 1].Length == 1 && aLines[aLines.Count - 1][0] == "") aLines.RemoveAt(aLines.Count - 1);
        }
    }

    private void Error(int nLine, int nField, string cText)
    {
        Errors++;
        aMessages.Add("ERROR   line " + nLine + (nField > 0 ? ", field " + nField : "") + ": " + cText);
    }

    private void Warning(int nLine, int nField, string cText)
    {
        nWarnings++;
        aMessages.Add("WARNING line " + nLine + (nField > 0 ? ", field " + nField : "") + ": " + cText);
    }

    private static string Field(string[] a, int n) => n < a.Length ? a[n] : "";

    private static bool IsAmount(string c) => Regex.IsMatch(c, @"^-?\d+\.\d\d$");

    private static decimal Amount(string[] a, int n) => IsAmount(Field(a, n)) ? decimal.Parse(Field(a, n), CultureInfo.InvariantCulture) : 0;

    private static bool IsDate(string c) => DateTime.TryParseExact(c, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);

    /// <summary>The form code of a form record: F3XN gives F3X, F1A gives F1, F99 stays F99.</summary>
    private static string FormOf(string cType) => Regex.IsMatch(cType, "^F[0-9]+[A-Z]*[NA]$") && cType != "F99" ? cType.Substring(0, cType.Length - 1) : cType;

    public void Check()
    {
        if (aLines.Count == 0)
        {
            Error(0, 0, "the file " + FullPath + " is missing or empty");
            return;
        }
        // The header: the software's name and version, then (Form 3X, 1, 6) the original filing's id and the amendment number.
        string[] aHead = aLines[0];
        var aNamed = aHead.Where(c => c.Trim() != "").ToList();
        if (aNamed.Count < 2)
        {
            Error(1, 0, "the header must name the software and its version");
        }
        for (int i = 0; i < aHead.Length; i++)
        {
            if (aHead[i].StartsWith("FEC") && !Regex.IsMatch(aHead[i], @"^FEC-\d{6,7}$")) Error(1, i + 1, "the original filing id '" + aHead[i] + "' is not FEC- and six or seven digits");
        }
        if (aLines.Count < 2 || !Forms.Contains(FormOf(Field(aLines[1], 0))))
        {
            Error(2, 1, "line 2 must be a form record (" + string.Join(", ", Forms) + " with N or A), not '" + (aLines.Count < 2 ? "" : Field(aLines[1], 0)) + "'");
            return;
        }
        string[] aForm = aLines[1];
        string cForm = FormOf(aForm[0]);
        string cId = Field(aForm, 1);
        if (!Regex.IsMatch(cId, "^[CHSP][0-9A-Z]{8}$")) Error(2, 2, "the FEC identification number '" + cId + "' is not a letter and eight characters");
        var aTrans = new HashSet<string>();
        for (int nLine = 1; nLine <= aLines.Count; nLine++)
        {
            string[] a = aLines[nLine - 1];
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i].Contains("*")) Error(nLine, i + 1, "'" + a[i] + "' overflows its field");
                else if (a[i].Length == 8 && a[i].Trim() == "") Error(nLine, i + 1, "a date is left blank");
                else if (Regex.IsMatch(a[i], "^(19|20)[0-9]{6}$") && !IsDate(a[i])) Error(nLine, i + 1, "'" + a[i] + "' is no date (yyyymmdd)");
            }
            if (nLine > 2 && (a[0].StartsWith("SA") || a[0].StartsWith("SB"))) CheckItem(nLine, a, cId, aForm, cForm, aTrans);
        }
        if (cForm == "F3X") CheckSummary(aForm);
    }

    /// <summary>An itemized receipt (SA) or disbursement (SB) as WriteScheduleA and WriteFecScheduleB write it.</summary>
    private void CheckItem(int nLine, string[] a, string cId, string[] aForm, string cForm, HashSet<string> aTrans)
    {
        bool lReceipt = a[0].StartsWith("SA");
        if (Field(a, 1) != cId) Error(nLine, 2, "the filer id '" + Field(a, 1) + "' differs from the form's " + cId);
        if (Field(a, 2) == "") Error(nLine, 3, "the transaction id is missing");
        else if (!aTrans.Add(Field(a, 2))) Error(nLine, 3, "the transaction id " + Field(a, 2) + " is used twice");
        string cEntity = Field(a, 5);
        if (!Entities.Contains(cEntity)) Error(nLine, 6, "the entity '" + cEntity + "' is none of " + string.Join(", ", Entities));
        else if (cEntity == "IND" || cEntity == "CAN")
        {
            if (Field(a, 7) == "") Error(nLine, 8, "the last name is missing");
            if (Field(a, 8) == "") Error(nLine, 9, "the first name is missing");
        }
        else if (Field(a, 6) == "") Error(nLine, 7, "the organization's name is missing");
        if (Field(a, 12) == "") Error(nLine, 13, "the street is missing");
        if (Field(a, 14) == "") Error(nLine, 15, "the city is missing");
        if (!Regex.IsMatch(Field(a, 15), "^[A-Z]{2}$")) Error(nLine, 16, "the state '" + Field(a, 15) + "' is not two letters");
        if (!Regex.IsMatch(Field(a, 16), @"^(\d{5}|\d{9})$")) Warning(nLine, 17, "the zip code '" + Field(a, 16) + "' is not five or nine digits");
        if (!IsDate(Field(a, 19))) Error(nLine, 20, "the date '" + Field(a, 19) + "' is no date (yyyymmdd)");
        else if (cForm == "F3X" && (string.CompareOrdinal(Field(a, 19), Field(aForm, 13)) < 0 || string.CompareOrdinal(Field(a, 19), Field(aForm, 14)) > 0)) Warning(nLine, 20, "the date " + Field(a, 19) + " is outside the report's period " + Field(aForm, 13) + "-" + Field(aForm, 14));
        if (!IsAmount(Field(a, 20))) Error(nLine, 21, "the amount '" + Field(a, 20) + "' is not an amount with two decimals");
        if (lReceipt)
        {
            if (!IsAmount(Field(a, 21))) Error(nLine, 22, "the aggregate '" + Field(a, 21) + "' is not an amount with two decimals");
            else if (Amount(a, 20) > 0 && Amount(a, 21) < Amount(a, 20)) Error(nLine, 22, "the aggregate " + Field(a, 21) + " is less than the amount " + Field(a, 20));
            if (a[0] == "SA11AI" && IsAmount(Field(a, 21)) && Amount(a, 21) <= 200) Warning(nLine, 22, "itemized on line 11a(i) though the aggregate is $200 or less");
            if (cEntity == "IND" && Amount(a, 21) > 200 && (Field(a, 23) == "" || Field(a, 24) == "")) Warning(nLine, 24, "the employer or occupation of a contributor of more than $200 is missing");
        }
        else if (Field(a, 22) == "") Error(nLine, 23, "the purpose of the disbursement is missing");
    }

    /// <summary>
    /// The Form 3X summary as FECF3X writes it: column A (this period) from field 23, column B (year
    /// to date) from field 74 (its cash of January 1), the year and then the same lines without the
    /// two debts; each total is the sum of its lines, and the itemized lines of column A add up to
    /// the schedules' records.
    /// </summary>
    private void CheckSummary(string[] a)
    {
        for (int nCol = 0; nCol < 2; nCol++)
        {
            int c = nCol * 52, b = nCol * 50;
            string cCol = nCol == 0 ? "column A" : "column B";
            decimal nBegin = Amount(a, nCol == 0 ? 22 : 73);
            Sum(a, 24 + c, nBegin + Amount(a, 23 + c), cCol + " cash plus receipts");
            Sum(a, 26 + c, Amount(a, 24 + c) - Amount(a, 25 + c), cCol + " cash at the close (subtotal less disbursements)");
            Sum(a, 31 + b, Amount(a, 29 + b) + Amount(a, 30 + b), cCol + " line 11a(iii) (11a(i) plus 11a(ii))");
            Sum(a, 34 + b, Amount(a, 31 + b) + Amount(a, 32 + b) + Amount(a, 33 + b), cCol + " line 11d (11a(iii), 11b and 11c)");
            Sum(a, 44 + b, Amount(a, 23 + c), cCol + " line 19 (the total receipts)");
            Sum(a, 49 + b, Amount(a, 46 + b) + Amount(a, 47 + b) + Amount(a, 48 + b), cCol + " line 21c (21a(i), 21a(ii) and 21b)");
            Sum(a, 65 + b, Amount(a, 25 + c), cCol + " line 31 (the total disbursements)");
        }
        Sum(a, 29, ItemTotal("SA11AI"), "line 11a(i) against its SA11AI records");
        Sum(a, 48, ItemTotal("SB21B"), "line 21b against its SB21B records");
    }

    /// <summary>The amounts of the records of a schedule line that are no memo entries (the memo code comes before the memo text, last).</summary>
    private decimal ItemTotal(string cType) => aLines.Skip(2).Where(r => r[0] == cType && Field(r, r.Length - 3) != "X").Sum(r => Amount(r, 20));

    private void Sum(string[] a, int n, decimal nExpected, string cWhat)
    {
        if (!IsAmount(Field(a, n))) Error(2, n + 1, cWhat + ": '" + Field(a, n) + "' is not an amount with two decimals");
        else if (Amount(a, n) != nExpected) Error(2, n + 1, cWhat + ": " + Field(a, n) + " should be " + nExpected.ToString("0.00", CultureInfo.InvariantCulture));
    }

    /// <summary>Form, filer and records, for the upload's answer.</summary>
    public string Summary()
    {
        string[] aForm = aLines[1];
        return "Form " + FormOf(aForm[0]).Substring(1) + (aForm[0].EndsWith("A") && aForm[0] != "F99" ? " (amendment)" : "") + " of " + Field(aForm, 1) + ", " + (aLines.Count - 2) + " schedule records.";
    }

    /// <summary>The messages file beside the filing (X.FEC gives X.MSG): the findings, their count and the verdict.</summary>
    public void WriteMessages(string cTitle, string cVerdict)
    {
        var sb = new StringBuilder();
        sb.Append(cTitle + "\r\n" + FullPath + "\r\n\r\n");
        foreach (string c in aMessages) sb.Append(c + "\r\n");
        sb.Append("\r\n" + aLines.Count + " lines read, " + Errors + " errors, " + nWarnings + " warnings.\r\n" + cVerdict + "\r\n");
        File.WriteAllText(Path.ChangeExtension(FullPath, ".MSG"), sb.ToString(), Latin1);
    }

    /// <summary>The printout of the filing beside it (X.FEC gives X.TXT): each record with its numbered fields, then the findings.</summary>
    public void WritePrintout()
    {
        var sb = new StringBuilder("Printout of " + FullPath + "\r\n");
        for (int nLine = 1; nLine <= aLines.Count; nLine++)
        {
            string[] a = aLines[nLine - 1];
            sb.Append("\r\n" + (nLine == 1 ? "Header" : "Record " + nLine + " " + a[0]) + "\r\n");
            for (int i = nLine == 1 ? 0 : 1; i < a.Length; i++)
            {
                if (a[i].Trim() != "") sb.Append("  " + (i + 1).ToString().PadLeft(3) + "  " + a[i] + "\r\n");
            }
        }
        sb.Append("\r\n");
        foreach (string c in aMessages) sb.Append(c + "\r\n");
        File.WriteAllText(Path.ChangeExtension(FullPath, ".TXT"), sb.ToString(), Latin1);
    }
}
