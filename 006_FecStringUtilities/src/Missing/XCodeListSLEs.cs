// The list fields that only this part's windows declare (XRelationshipSLE on TabForm3/TabForm4,
// XFedPartySLE on TabForm2/Tab2Name, XMonthSLE and XElecTypeSLE on TxRepWindow), worked
// out from their callers: each is an XArraySLE whose RefArray holds { code, description } pairs;
// Value is the code of the entry shown (FECForm1Print writes it to the FEC file, TxRepWindow hands
// it to TxRepPrint), Buffer the text shown. XCodeListSLE itself stands in 003 (XFieldControls006.cs).
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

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
