// The county lists of the states (county name and FIPS code per row) that CountyArr returns.
// The lists themselves are not among the program files given: each state gives an empty list,
// as CountyArr does for a state it does not know.
using XSharp;

internal static class CountyLists
{
    internal static __Array AKCNTY() => new __Array();
    internal static __Array ALCNTY() => new __Array();
    internal static __Array ARCNTY() => new __Array();
    internal static __Array AZCNTY() => new __Array();
    internal static __Array CACNTY() => new __Array();
    internal static __Array COCNTY() => new __Array();
    internal static __Array CTCNTY() => new __Array();
    internal static __Array DECNTY() => new __Array();
    internal static __Array FLCNTY() => new __Array();
    internal static __Array GACNTY() => new __Array();
    internal static __Array HICNTY() => new __Array();
    internal static __Array IACNTY() => new __Array();
    internal static __Array IDCNTY() => new __Array();
    internal static __Array ILCNTY() => new __Array();
    internal static __Array INCNTY() => new __Array();
    internal static __Array KSCNTY() => new __Array();
    internal static __Array KYCNTY() => new __Array();
    internal static __Array LACNTY() => new __Array();
    internal static __Array MACNTY() => new __Array();
    internal static __Array MDCNTY() => new __Array();
    internal static __Array MECNTY() => new __Array();
    internal static __Array MICNTY() => new __Array();
    internal static __Array MNCNTY() => new __Array();
    internal static __Array MOCNTY() => new __Array();
    internal static __Array MSCNTY() => new __Array();
    internal static __Array MTCNTY() => new __Array();
    internal static __Array NCCNTY() => new __Array();
    internal static __Array NDCNTY() => new __Array();
    internal static __Array NECNTY() => new __Array();
    internal static __Array NHCNTY() => new __Array();
    internal static __Array NJCNTY() => new __Array();
    internal static __Array NMCNTY() => new __Array();
    internal static __Array NVCNTY() => new __Array();
    internal static __Array NYCNTY() => new __Array();
    internal static __Array OHCNTY() => new __Array();
    internal static __Array OKCNTY() => new __Array();
    internal static __Array ORCNTY() => new __Array();
    internal static __Array PACNTY() => new __Array();
    internal static __Array RICNTY() => new __Array();
    internal static __Array SCCNTY() => new __Array();
    internal static __Array SDCNTY() => new __Array();
    internal static __Array TNCNTY() => new __Array();
    internal static __Array TXCNTY() => new __Array();
    internal static __Array UTCNTY() => new __Array();
    internal static __Array VACNTY() => new __Array();
    internal static __Array VTCNTY() => new __Array();
    internal static __Array WACNTY() => new __Array();
    internal static __Array WICNTY() => new __Array();
    internal static __Array WVCNTY() => new __Array();
    internal static __Array WYCNTY() => new __Array();
}
