#pragma warning disable 1591
using XSharp;
using XSharp.Internal;

/// <summary>
/// </summary>
public partial class FECPrintBase : XPrintBase
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FECElectSay(params __Usual[] x)
    {
        ElectionCodeBuffer = XSharp.Core.Functions.AllTrim((string)DeclarationFile.FIELDGET(FormSymbols._election));
        if (XSharp.RT.Functions.Empty(ElectionCodeBuffer))
        {
            // An empty code still yields both separators, so the output keeps the same number of
            // fields.
            return XSharp.Core.Functions.Replicate("\u001C", 2u);
        }

        // Characters two and three being "20" means the year already has its century.
        if (XSharp.Core.Functions.SubStr3(ElectionCodeBuffer, 2u, 2u) != "20")
        {
            // This rebuilds the year as "20" plus whatever follows the first character, so "G24"
            // becomes "G2024". A four-character result such as "G204" is padded to "G2004".
            ElectionCodeBuffer = XSharp.Core.Functions.SubStr3(ElectionCodeBuffer, 1u, 1u) + "20" + XSharp.Core.Functions.SubStr2(ElectionCodeBuffer, 2u);
            if (XSharp.Core.Functions.SLen(ElectionCodeBuffer) == 4u)
            {
                ElectionCodeBuffer = XSharp.Core.Functions.SubStr3(ElectionCodeBuffer, 1u, 3u) + "0" + XSharp.Core.Functions.SubStr3(ElectionCodeBuffer, 4u, 1u);
            }
        }

        // Any first letter outside P, G, C, O, R or S is turned into "O".
        if (!XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3(ElectionCodeBuffer, 1u, 1u), "PGCORS"))
        {
            ElectionCodeBuffer = "O" + XSharp.Core.Functions.SubStr2(ElectionCodeBuffer, 2u);
        }

        if (!XSharp.Core.Functions.Instr(XSharp.Core.Functions.SubStr3(ElectionCodeBuffer, 1u, 1u), "PG"))
        {
            // The lookup uses the raw field value, not the normalized buffer.
            DescriptionBuffer = XSharp.Core.Functions.AllTrim(ZipCodes.Functions.XSayDesc("XP", (string)DeclarationFile.FIELDGET(FormSymbols._election), ZipCodes.Functions.GLOoIVPGYR));
            if (XSharp.Core.Functions.SLen(DescriptionBuffer) > 20u)
            {
                // With no replacement argument, every "20" in the description is removed before
                // falling back to XReduce.
                DescriptionBuffer = XSharp.RT.Functions.StrTran(DescriptionBuffer, "20");
                if (XSharp.Core.Functions.SLen(DescriptionBuffer) > 20u)
                {
                    DescriptionBuffer = ZipCodes.Functions.XReduce(DescriptionBuffer, 20u, true, false);
                }
            }
            // C, R and S codes are printed with a leading "O" as well.
            ResultBuffer = "O" + XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(ElectionCodeBuffer, 2u)) + "\u001C" + DescriptionBuffer + "\u001C";
        }
        else
        {
            ResultBuffer = XSharp.Core.Functions.RTrim(ElectionCodeBuffer) + XSharp.Core.Functions.Replicate("\u001C", 2u);
        }
        return ResultBuffer;
    }

    [ClipperCallingConvention(new string[] { "cCat", "cKey", "cEntity", "cType" })]
    public virtual __Usual FECExpTransCode(params __Usual[] x)
    {
        return XSharp.Core.Functions.Space(0u);
    }
}
#pragma warning restore 1591
