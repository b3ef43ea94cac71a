// TNRepPrint.PrinterExpose, which StartPrinting runs and no file held, worked out from what
// TNRepWindow hands on (InitVars, its Closing box) and shows: the committee's receipts and
// expenditures of the period, each of them itemized, under the head of the report (report date,
// support, category, the date the treasurer was appointed), with their totals and the balance from
// the beginning balance; then, when the window names a file, that .csv, a row an itemized entry.
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using GL = ZipCodes.Functions;

public partial class TNRepPrint
{
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        if (!StateSearch())
        {
            return lSomethingPrinted;
        }
        PageHeader("Tennessee Campaign Financial Disclosure Report");
        StateSay("Report Date", DToC((__Date)dRptDate));
        StateSay("Reporting Period", DToC(dDate1) + " to " + DToC(dDate2));
        StateSay("Support", StateName(cSupport, "SLB", "State", "Local", "State and Local"));
        StateSay("Report", StateName(cCategory, "1234PGMYR", "1st Quarter", "2nd Quarter", "3rd Quarter", "4th Quarter", "Primary", "General", "Mid-Year", "Year-End", "Runoff")
            + (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ClosingCBX")), "Checked"), true) ? ", Closing Statement" : ""));
        StateSay("Treasurer Appointed", DToC((__Date)dTreasDate));
        nRcptTotal = StateList("C", "Contributions and Receipts");
        nDisbTotal = StateList("D", "Expenditures");
        StateBalance("Beginning Balance", (__Float)nBeginBal);
        if (!Empty(cFilename))
        {
            TNOutput();
            AddLine(1);
            StateSay("Saved in", cFilename);
        }
        PageFooter("End of Report");
        return lSomethingPrinted;
    }

    /// <summary>The file the window names: a line of column names, then a row for each itemized entry.</summary>
    public virtual __Usual TNOutput(params __Usual[] x)
    {
        IntPtr hFile = FCreate(cFilename);
        FWrite(hFile, "Type,Date,Name,Address1,Address2,City,State,Zip,Occupation,Employer,Amount,Purpose\r\n");
        oDclxxx.GoTop();
        while (!(bool)oDclxxx.EoF)
        {
            FWrite(hFile, (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "C") ? "Contribution" : "Expenditure")
                + "," + DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._name))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._city))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._state))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._zip))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._occupation))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._employer))
                + "," + LTrim(Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2))
                + "," + GL.CommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose)) + "\r\n");
            oDclxxx.Skip(1);
        }
        FClose(hFile);
        return __Usual._NIL;
    }
}
