// The program's icon resources that its windows name (the resource itself is not here, so the
// icon is a blank placeholder).
using XSharp;
using XSharp.Internal;

/// <summary>The small icon of the modal dialogs.</summary>
public class MODALLIGHT : VO.Icon
{
    [ClipperCallingConvention(new string[] { })]
    public MODALLIGHT(params __Usual[] args) : base(args) { }
}
