// XBrowserFile: the temporary browse table of a report window, which no file held, worked out from
// its callers (ContSummaryWin.MakeRpt, FormSchRepWin.BuildReport): it is made from a field list
// (name, type, length, decimals and, at FormSchRepWin, a column heading as fifth element) as
// BRW<user no>.KSH in the temp folder (the folder the program clears of BRW*.KSH and BRW*.CDX),
// opened exclusive and empty; its order file is BRW<user no>.CDX (XCdxBrwxxx builds it).
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class XBrowserFile : XUseFile
{
    [ClipperCallingConvention(new string[] { "aStructure" })]
    public XBrowserFile(params __Usual[] args) : base(CreateTable(args))
    {
        cCdxFileName = BrowseName() + ".CDX";
    }

    private static string BrowseName()
    {
        return ZipCodes.Functions.GLOcTEMPPATH + "BRW" + ZipCodes.Functions.GLOcUSERNO;
    }

    /// <summary>Writes the new table from the field list and gives the XUseFile arguments that open it.</summary>
    private static __Usual[] CreateTable(__Usual[] args)
    {
        __Array aStructure = args != null && args.Length > 0 && RT.IsArray(args[0]) ? (__Array)args[0] : new __Array(new __Usual[0]);
        __Array aFields = new __Array(new __Usual[0]);
        string cFile = BrowseName() + ".KSH";
        foreach (__Usual uField in aStructure)
        {
            __Array aField = (__Array)uField;
            RT.AAdd(aFields, new __Array(new __Usual[] { Core.AllTrim((string)aField[0]), aField[1], aField[2], aField[3] }));
        }
        if (Core.File(BrowseName() + ".CDX"))
        {
            Core.FErase(BrowseName() + ".CDX");
        }
        RT.DbCreate(cFile, aFields, "DBFCDX");
        return new __Usual[] { cFile, "", false, false, 7 };
    }
}
