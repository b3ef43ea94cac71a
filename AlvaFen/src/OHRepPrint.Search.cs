// OHRepPrint.RptSearch, which PrinterExpose calls before the loan check, worked out from its
// caller and from the search passes of the other state reports (VARepPrint.RptSearch,
// INRepPrint.PrinterExpose): the receipts, then the disbursements of the period and branch, each
// handed to OHItemize, which writes the work-file row and adds to the report totals. Loans
// (category cLoanCat) are left to LoanCheck and LoanItemize. False when the user aborts.
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class OHRepPrint
{
    public virtual __Usual RptSearch(params __Usual[] args)
    {
        foreach (XUseFile oFile in new[] { oRopnKsh, oEopnKsh })
        {
            string cLoop = oFile == oRopnKsh ? "C" : "D";
            DataServer oServer = oFile;
            oFxHelp.CurrentText = cLoop == "C" ? "Searching Receipts File." : "Searching Disbursements File.";
            ZipCodes.Functions.XSetPrintBar(dDate1, dDate2, oFile, "DATE", oPrintBar);
            while ((__Date)oServer.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oServer.EoF)
            {
                if (__Usual.__InexactEquals(PrintAbortCheck(), true))
                {
                    return false;
                }
                if (__Usual.__InexactEquals(oServer.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO)
                    && (__Date)oServer.FIELDGET(FormSymbols._odate) >= dDate1
                    && __Usual.__InexactNotEquals(oServer.FIELDGET(FormSymbols._otype), "OT")
                    && PadR(AllTrim((string)oServer.FIELDGET(FormSymbols._ocat)), 5) != cLoanCat)
                {
                    OHItemize(cLoop, oFile);
                }
                oPrintBar.Advance(1);
                oServer.Skip(1);
            }
        }
        return true;
    }
}
