// NYRepPrint.PrinterExpose, which StartPrinting runs and no file held, worked out from the New
// York members it joins and from its sibling TxRepPrint.PrinterExpose: the receipts, then the
// disbursements of the period in date order, each entry through NYSelect (the schedule totals,
// the itemized rows of the declaration file), then the upload file (NYOutput) and the printout
// (NYPrn: cover, schedules and summary).
using XSharp;
using static XSharp.RT.Functions;

public partial class NYRepPrint
{
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        ReCalc(96);
        oFxHelp.Buffer = "Searching Receipts File.";
        if (!NYPass("C", oRopnKsh))
        {
            return lSomethingPrinted;
        }
        oFxHelp.Buffer = "Searching Disbursements File.";
        if (!NYPass("D", oEopnKsh))
        {
            return lSomethingPrinted;
        }
        oFxHelp.Buffer = "Generating Report";
        NYOutput();
        NYPrn();
        return lSomethingPrinted;
    }

    /// <summary>The entries of one file dated in the period through NYSelect; false when the user aborted.</summary>
    private bool NYPass(string cLoop, XUseFile oServer)
    {
        oServer.SetOrder("DATE");
        oServer.Seek(DToS(dDate1), true, false);
        while ((__Date)oServer.FIELDGET("ODATE") <= dDate2 && !(bool)oServer.EoF)
        {
            if (PrintAbortCheck() == (__Usual)true)
            {
                return false;
            }
            NYSelect(cLoop, oServer);
            oServer.Skip(1);
        }
        return true;
    }
}
