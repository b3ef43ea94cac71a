// FieldNames: the field symbols the cash report (DCashRepPrint) names as FieldNames._name; AppGlobals holds
// its own FieldNames for its files, not visible here. Each symbol is its name in upper case.
using XSharp;

/// <summary>
/// Every symbol is built once, when the class is first used, and then shared by all callers, since
/// the fields are static and readonly. Renaming a C# field means changing every FieldNames
/// reference to it, while changing a string changes which field name callers pass on.
/// </summary>
internal static class FieldNames
{
    /// <summary>
    /// The F group covers seven fields: FBATCH, FBDATE, FBRANCH, FDESC, FDT, FPLOC and FSLOC.
    /// </summary>
    internal static readonly __Symbol _fbatch = new __Symbol("FBATCH");
    internal static readonly __Symbol _fbdate = new __Symbol("FBDATE");
    internal static readonly __Symbol _fbranch = new __Symbol("FBRANCH");
    internal static readonly __Symbol _fdesc = new __Symbol("FDESC");
    internal static readonly __Symbol _fdt = new __Symbol("FDT");
    internal static readonly __Symbol _fploc = new __Symbol("FPLOC");
    internal static readonly __Symbol _fsloc = new __Symbol("FSLOC");
    /// <summary>
    /// NAME is the only symbol here without an F, O or T prefix.
    /// </summary>
    internal static readonly __Symbol _name = new __Symbol("NAME");
    /// <summary>
    /// The O group runs in parallel with the T group below, sharing suffixes such as AMT, ANO, CAT,
    /// CHECK, CODE, COUNTY and TRANS. OBATCH, ODR and OTYPE have no T counterpart.
    /// </summary>
    internal static readonly __Symbol _oamt = new __Symbol("OAMT");
    internal static readonly __Symbol _oano = new __Symbol("OANO");
    internal static readonly __Symbol _obatch = new __Symbol("OBATCH");
    internal static readonly __Symbol _ocat = new __Symbol("OCAT");
    internal static readonly __Symbol _occi = new __Symbol("OCCI");
    internal static readonly __Symbol _ocheck = new __Symbol("OCHECK");
    internal static readonly __Symbol _ochild = new __Symbol("OCHILD");
    internal static readonly __Symbol _ochtype = new __Symbol("OCHTYPE");
    internal static readonly __Symbol _ocode = new __Symbol("OCODE");
    internal static readonly __Symbol _ocommnt = new __Symbol("OCOMMNT");
    internal static readonly __Symbol _ocounty = new __Symbol("OCOUNTY");
    internal static readonly __Symbol _ocr = new __Symbol("OCR");
    internal static readonly __Symbol _odate = new __Symbol("ODATE");
    internal static readonly __Symbol _odr = new __Symbol("ODR");
    internal static readonly __Symbol _olog = new __Symbol("OLOG");
    internal static readonly __Symbol _opgyr = new __Symbol("OPGYR");
    internal static readonly __Symbol _otrans = new __Symbol("OTRANS");
    internal static readonly __Symbol _otype = new __Symbol("OTYPE");
    /// <summary>
    /// The T group includes TCRD, TDATE2, TDESC, TINV, TRDTYPE and TREC, which have no O
    /// counterpart. Add a matching symbol in the other group only if the code that uses them needs
    /// one.
    /// </summary>
    internal static readonly __Symbol _tamt = new __Symbol("TAMT");
    internal static readonly __Symbol _tano = new __Symbol("TANO");
    internal static readonly __Symbol _tcat = new __Symbol("TCAT");
    internal static readonly __Symbol _tcci = new __Symbol("TCCI");
    internal static readonly __Symbol _tcheck = new __Symbol("TCHECK");
    internal static readonly __Symbol _tchild = new __Symbol("TCHILD");
    internal static readonly __Symbol _tchtype = new __Symbol("TCHTYPE");
    internal static readonly __Symbol _tcode = new __Symbol("TCODE");
    internal static readonly __Symbol _tcommnt = new __Symbol("TCOMMNT");
    internal static readonly __Symbol _tcounty = new __Symbol("TCOUNTY");
    internal static readonly __Symbol _tcr = new __Symbol("TCR");
    internal static readonly __Symbol _tcrd = new __Symbol("TCRD");
    internal static readonly __Symbol _tdate = new __Symbol("TDATE");
    internal static readonly __Symbol _tdate2 = new __Symbol("TDATE2");
    internal static readonly __Symbol _tdesc = new __Symbol("TDESC");
    internal static readonly __Symbol _tinv = new __Symbol("TINV");
    internal static readonly __Symbol _tlog = new __Symbol("TLOG");
    internal static readonly __Symbol _tpgyr = new __Symbol("TPGYR");
    internal static readonly __Symbol _trdtype = new __Symbol("TRDTYPE");
    internal static readonly __Symbol _trec = new __Symbol("TREC");
    internal static readonly __Symbol _ttrans = new __Symbol("TTRANS");
}
