using XSharp;

public class XClientNameSLE : XSCodeSLE
{
    /// <summary>
    /// A contact's name over the master file (its CLIENT code field): the name (FLOOKUP) is typed
    /// and searched by the name order of the record type (HintText), the value is the file number
    /// (FANO, order FILE), the hint the record's type (FKEY).
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XClientNameSLE(params XSharp.__Usual[] args) : base(args)
    {
        oCtrlFile = ZipCodes.Functions.GLOoIVMASTER;
        cCtrlName = "CLIENT";
        sDatField = FieldNames._flookup;
        sRetField = FieldNames._fano;
        cRetOrder = "FILE";
        sKeyField = FieldNames._fkey;
        HintText = " ";
    }

    /// <summary>
    /// Only a setter is overridden.
    /// </summary>
    public override __Usual HintText
    {
        set
        {
            var cTip = value;

            // Inexact (=) comparison follows the runtime's SET EXACT rules, so a longer code that
            // starts with "1" may also match here.
            if (__Usual.__InexactEquals(cTip, "1"))
            {
                CdxOrder = "INDNAME";
            }
            else if (__Usual.__InexactEquals(cTip, "2"))
            {
                CdxOrder = "ORGNAME";
            }
            else if (__Usual.__InexactEquals(cTip, "3"))
            {
                CdxOrder = "CUSTNAME";
            }
            else if (__Usual.__InexactEquals(cTip, "4"))
            {
                CdxOrder = "VENDNAME";
            }
            else if (__Usual.__InexactEquals(cTip, "5"))
            {
                CdxOrder = "EMPNAME";
            }
            else if (__Usual.__InexactEquals(cTip, "6"))
            {
                CdxOrder = "PROSNAME";
            }
            else
            {
                // Empty, null or unknown codes all use the general NAME order.
                CdxOrder = "NAME";
            }
        }
    }
}
