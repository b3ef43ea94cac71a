using XSharp;

public class XClientNameSLE : XSCodeSLE
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XClientNameSLE(params XSharp.__Usual[] args) : base(args) { }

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
