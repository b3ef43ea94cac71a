// FECPrintBase:InitFiles, which the FEC windows send to their print class (FECRepWindow,
// FECForm6Win, IVD0300) and no file held: the open tables in the order the callers give them.
using XSharp;
using XSharp.Internal;

public partial class FECPrintBase
{
    /// <summary>
    /// Master, master supplement, receipts, disbursements, committee codes, second master,
    /// declaration, log history and (Form 3) the account codes. The declaration work file (opened
    /// exclusive) is emptied: the run writes its itemized records afresh. The records carry the
    /// committee's FEC id (as FECForm24Print:InitValues takes it).
    /// </summary>
    [ClipperCallingConvention(new string[] { "oMaster", "oMasSup", "oRopn", "oEopn", "oCom", "oMastr2", "oDcl", "oLogHis", "oGla" })]
    public virtual __Usual InitFiles(params __Usual[] args)
    {
        XUseFile File(int n) => args != null && args.Length > n ? __Usual.ToObject(args[n]) as XUseFile : null;
        oMaster = File(0);
        SupplementFile = File(1);
        oRopnKsh = File(2);
        refundsFile = File(3);
        ComFile = File(4);
        oMastr2 = File(5);
        DeclarationFile = File(6);
        oLogHis = File(7);
        oGlaKsh = File(8);
        DeclarationFile.Zap();
        cCommID = XSharp.Core.Functions.Upper(XSharp.Core.Functions.Trim((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)));
        return __Usual._NIL;
    }
}
