// MDRepPrint.PrinterExpose, which StartPrinting runs and no file held, worked out from what
// MDRepWindow hands on and shows: the committee's receipts and expenditures of the period, each
// of them itemized (the window counts receipts and expenditures, none left unitemized), under
// the head of the report (entity, year, due date, type, final, amendment sequence), their totals
// also in the window's Receipts and Expd fields, then the cash balance from the prior balance
// beside the balances of the two accounts.
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using GL = ZipCodes.Functions;

public partial class MDRepPrint
{
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        if (!StateSearch())
        {
            return lSomethingPrinted;
        }
        PageHeader(GL.XStateCode(cRptState) + " Campaign Finance Report");
        StateSay("Reporting Period", DToC(dDate1) + " to " + DToC(dDate2));
        StateSay("Entity Number", cEntity);
        StateSay("Report Year", cRptYear);
        StateSay("Due Date", DToC((__Date)dDueDate));
        StateSay("Report", StateName(cRptType, "12347", "Pre-Primary 1", "Pre-Primary 2", "Pre-General", "Post-General", "Annual")
            + ((bool)lFinal ? ", Final" : "") + (cSequence > 0 ? ", Amendment " + LTrim(Str2((__Float)cSequence, 3)) : ""));
        nRcptTotal = StateList("C", "Contributions and Receipts");
        oFxReceipts.Buffer = Str(nRcptTotal, 10, 2);
        nDisbTotal = StateList("D", "Expenditures");
        oFxDisb.Buffer = Str(nDisbTotal, 10, 2);
        StateBalance("Cash Balance from Prior Report", (__Float)cPrior);
        AddLine(1);
        StateSay("Primary Cash Account " + AllTrim((string)cVenDesc1), nBalance1);
        StateSay("Secondary Cash Accounts " + AllTrim((string)cVenDesc2), nBalance2);
        StateSay("Total of the Accounts", nBalance1 + nBalance2);
        PageFooter("End of Report");
        return lSomethingPrinted;
    }
}
