/*
 * Lets the user pick an import file through an open-file dialog and copies the chosen path into
 * the file-name edit box. The start folder, wildcard and filter list depend on cTip, tested in a
 * fixed order: "S4", "2U", "M", then three "E" cases chosen by the FEC type combo and the
 * operator. Anything else falls through to a Filpac DBF dialog.
 */
using global::System;
using global::VO;
using global::XSharp;
using global::ZipCodes;

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// The attribute lists no parameter names, and the method never reads x.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
    {
        OpenDialog oFld;
        bool llFind;
        // Instr is true when cTip occurs inside "S4", so the test is containment, not equality.
        llFind = XSharp.Core.Functions.Instr(cTip, "S4");
        if (llFind)
        {
            oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcTRANPATH + "*.CSV");
            oFld.SetFilter(new __Array(new __Usual[] { "*.CSV", "*.TXT" }), new __Array(new __Usual[] { "Comma-Separated", "Text Files" }), 1);
        }
        else
        {
            llFind = XSharp.Core.Functions.Instr(cTip, "2U");
            if (llFind)
            {
                oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcTRANPATH + "*.CSV");
                oFld.SetFilter(new __Array(new __Usual[] { "*.CSV", "*.DBF" }), new __Array(new __Usual[] { "Comma-Separated", "DBF (FoxPro) Files" }), 1);
            }
            else
            {
                llFind = XSharp.RT.Functions.__StringEquals(cTip, "M");
                if (llFind)
                {
                    oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcTEMPPATH + "*.CSV");
                    oFld.SetFilter(new __Array(new __Usual[] { "*.CSV", "*.DBF", "*.TXT", "*.*", __Usual._NIL }), new __Array(new __Usual[] { "Comma-Separated", "FoxPro Files", "Text Files", "All Files" }), 1);
                }
                else
                {
                    // The inexact comparison is why the DCF case is checked before the combo-list
                    // case below.
                    if (XSharp.RT.Functions.__StringEquals(cTip, "E") && __Usual.__InexactEquals(oDCFECTypeCMB.Value, "DCF"))
                    {
                        oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcDATAPATH + "*.DCF");
                        oFld.SetFilter(new __Array(new __Usual[] { "*.DCF" }), new __Array(new __Usual[] { "FEC File Exports" }), 1);
                    }
                    else
                    {
                        // This branch is taken when the combo value occurs inside the
                        // slash-separated list, such as "SUMCMTE" or "LPAC".
                        if (XSharp.RT.Functions.__StringEquals(cTip, "E") && XSharp.Core.Functions.Instr((string)oDCFECTypeCMB.Value, "CAND/CMTE/SUMCMTE/SUMCAND/F1FILERS/F2FILERS/LPAC"))
                        {
                            // "CAND" or "CMTE" open on *.TXT with filter 2 ("FEC Bulk Data"). Any
                            // other listed type, such as "F1FILERS", opens on *.CSV with filter 1.
                            oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcDATAPATH + "FECWEB\\" + (!XSharp.Core.Functions.Instr((string)oDCFECTypeCMB.Value, "CAND/CMTE") ? "*.CSV" : "*.TXT"));
                            oFld.SetFilter(new __Array(new __Usual[] { "*.CSV", "*.TXT" }), new __Array(new __Usual[] { "FEC Data Files", "FEC Bulk Data" }), !XSharp.Core.Functions.Instr((string)oDCFECTypeCMB.Value, "CAND/CMTE") ? 1 : 2);
                        }
                        else
                        {
                            if (XSharp.RT.Functions.__StringEquals(cTip, "E"))
                            {
                                // Only these three operators start in the data folder; every other
                                // operator starts in the temp folder.
                                if (XSharp.RT.Functions.__StringEquals(cOperator, "OPERALPHA") || XSharp.RT.Functions.__StringEquals(cOperator, "OPERBETA") || XSharp.RT.Functions.__StringEquals(cOperator, "OPERGAMMA"))
                                {
                                    oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcDATAPATH + "*.FEC");
                                }
                                else
                                {
                                    oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcTEMPPATH + "*.FEC");
                                }
                                oFld.SetFilter(new __Array(new __Usual[] { "*.FEC", "*.TXT" }), new __Array(new __Usual[] { "FEC Submission Files", "Text Files" }), 1);
                            }
                            else
                            {
                                // This is the fallback for any cTip not matched above, including
                                // "E" values that match none of the FEC branches.
                                oFld = new OpenDialog(new __Usual(this), ZipCodes.Functions.GLOcTRANPATH + "F*.DBF");
                                oFld.SetFilter(new __Array(new __Usual[] { "F*.DBF", "*.KSH" }), new __Array(new __Usual[] { "Filpac Import Files", "Filpac Data Tables" }), 1);
                            }
                        }
                    }
                }
            }
        }
        oFld.Show();
        // FileName has to be read before Destroy on the next line.
        this.oDCFileNameSLE.Buffer = oFld.FileName;
        oFld.Destroy();
        // The Clipper-convention method returns NIL as its only result; its output is the edit-box
        // buffer.
        return __Usual._NIL;
    }
}
