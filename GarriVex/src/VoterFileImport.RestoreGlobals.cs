/*
 * Reopens seven data files into shared globals on ZipCodes.Functions, sets the "FILE" order on
 * four of them, and returns NIL.
 */
using XSharp;
using VO;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// The attribute declares no named parameters, and the method never reads anything passed in x.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual RestoreGlobals(params __Usual[] x)
    {
        ZipCodes.Functions.GLOoIVMASTER = new XUseFile("MASTER", "MASTER", true, false, 7);
        ZipCodes.Functions.GLOoIVPCTKSH = new XUseFile("PCT", "PCT", true, false, 7);
        ZipCodes.Functions.GLOoIVCOUNTY = new XUseFile("COUNTY", "COUNTY", true, false, 7);
        ZipCodes.Functions.GLOoIVROPNKSH = new XUseFile("ROPN", "ROPN", true, false, 7);
        ((DbServer)ZipCodes.Functions.GLOoIVROPNKSH).SetOrder("FILE");
        ZipCodes.Functions.GLOoIVVOPNKSH = new XUseFile("VOPN", "VOPN", true, false, 7);
        ((DbServer)ZipCodes.Functions.GLOoIVVOPNKSH).SetOrder("FILE");
        ZipCodes.Functions.GLOoIVWOPNKSH = new XUseFile("WOPN", "WOPN", true, false, 7);
        ((DbServer)ZipCodes.Functions.GLOoIVWOPNKSH).SetOrder("FILE");
        ZipCodes.Functions.GLOoIVGOPNKSH = new XUseFile("GOPN", "GOPN", true, false, 7);
        ((DbServer)ZipCodes.Functions.GLOoIVGOPNKSH).SetOrder("FILE");
        // Every path returns NIL, so callers get no status back.
        return __Usual._NIL;
    }
}
