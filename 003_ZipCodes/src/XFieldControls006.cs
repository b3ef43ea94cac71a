// The list field base that part 006's list fields (006_FecStringUtilities/src/Missing/XCodeListSLEs.cs)
// derive from. The other field controls that stood here (XLookupCtrl, XOrgSLE, XVendorSLE,
// XGLAcctSLE, XPGYRSLE, XCategorySLE, XCountySLE, XPrefixSLE, XOfficeSLE, XGLERSLE) are kept once,
// in XFieldControls.*.cs.
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>XArraySLE whose Value is the code (RefArray[n][1]) of the entry shown.</summary>
public class XCodeListSLE : XArraySLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCodeListSLE(params __Usual[] args) : base(args) { }

    public override __Usual Value
    {
        get
        {
            int n = (int)ArrayIdx;
            if (n > 0 && n <= (int)RT.ALen(aRefArray) && RT.IsArray(aRefArray[n - 1]))
            {
                return ((__Array)aRefArray[n - 1])[0];
            }
            return Core.AllTrim((string)TextValue);
        }
        set
        {
            string cCode = Core.AllTrim(RT.AsString(value));
            for (int n = 1; n <= (int)RT.ALen(aRefArray); n++)
            {
                if (RT.IsArray(aRefArray[n - 1]) && Core.AllTrim(RT.AsString(((__Array)aRefArray[n - 1])[0])) == cCode)
                {
                    ArrayIdx = n;
                    return;
                }
            }
            TextValue = cCode;
        }
    }

    /// <summary>Takes { description, code } pairs, as the windows' Fill methods return them.</summary>
    [ClipperCallingConvention(new string[] { "aPairs" })]
    public virtual __Usual FillUsing(params __Usual[] args)
    {
        __Array aPairs = args != null && args.Length > 0 && RT.IsArray(args[0]) ? (__Array)args[0] : new __Array(new __Usual[0]);
        __Array aNames = new __Array(new __Usual[0]);
        __Array aRefs = new __Array(new __Usual[0]);
        for (int n = 1; n <= (int)RT.ALen(aPairs); n++)
        {
            __Array aPair = (__Array)aPairs[n - 1];
            aNames.Add(aPair[0]);
            aRefs.Add(new __Array(new __Usual[] { aPair[1], aPair[0] }));
        }
        TheArray = aNames;
        RefArray = aRefs;
        return __Usual._NIL;
    }
}
