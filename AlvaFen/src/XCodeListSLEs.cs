// The list fields that only this assembly's windows declare (XRelationshipSLE on TabForm3/TabForm4,
// XFedPartySLE on TabForm2/Tab2Name, XMonthSLE and XElecTypeSLE on TxRepWindow), worked
// out from their callers: each is an XRefListSLE (AppGlobals) whose RefArray holds { code, description } pairs;
// Value is the code of the entry shown (FECForm1Print writes it to the FEC file, TxRepWindow hands
// it to TxRepPrint), Buffer the text shown.
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>XRefListSLE whose entries the window may also give as { description, code } pairs (FillUsing).</summary>
public class XCodeListSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCodeListSLE(params __Usual[] args) : base(args) { }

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

/// <summary>Relationship of an affiliated or connected organisation (TabForm3, TabForm4).</summary>
public class XRelationshipSLE : XCodeListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XRelationshipSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Party of a candidate committee (TabForm2, Tab2Name).</summary>
public class XFedPartySLE : XCodeListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XFedPartySLE(params __Usual[] args) : base(args) { }
}

/// <summary>Month of a monthly report: TxRepWindow sets and reads it as three upper-case letters.</summary>
public class XMonthSLE : XCodeListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMonthSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Election type, filled by TxRepWindow:FillElectTypes.</summary>
public class XElecTypeSLE : XCodeListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XElecTypeSLE(params __Usual[] args) : base(args) { }
}
