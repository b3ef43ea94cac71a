// The field controls that the windows of several parts declare (004, 005, 006, 007) and no file
// held, worked out from their callers: the master file fields (XOrgSLE, XVendorSLE and their name
// partner XLookupCtrl), the code fields with a description beside them (XGLAcctSLE, XPGYRSLE,
// XCategorySLE, XCountySLE), the list fields (XOfficeSLE, XGLERSLE) and the prefix field.
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>Name field beside a master file number field (XMasterSLE.DescCtrl): searches the file by name.</summary>
public class XLookupCtrl : ZipCodes.XPacDesc
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XLookupCtrl(params __Usual[] args) : base(args) { }
}

/// <summary>
/// Master file number field of one record type: the number is kept in the master file
/// (GLOoIVMASTER), the name shown in its DescCtrl; Tip is the record type (2 organisations,
/// 4 vendors), as the windows set it.
/// </summary>
public class XMasterTypeSLE : XMasterSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMasterTypeSLE(params __Usual[] args) : base(args)
    {
        oCtrlFile = ZipCodes.Functions.GLOoIVMASTER;
        sAccnoFld = FieldNames._fano;
        sLNameFld = FieldNames._flookup;
        cCtrlName = "MASTER";
    }

    public virtual __Usual Tip
    {
        get { return SearchType; }
        set { SearchType = value; }
    }
}

/// <summary>Number field of an organisation (committee) in the master file.</summary>
public class XOrgSLE : XMasterTypeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XOrgSLE(params __Usual[] args) : base(args)
    {
        SearchType = "2";
    }
}

/// <summary>Number field of a vendor in the master file.</summary>
public class XVendorSLE : XMasterTypeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XVendorSLE(params __Usual[] args) : base(args)
    {
        SearchType = "4";
    }
}

/// <summary>
/// Code field whose description is shown in its DescControl (an XDescControl); the windows read
/// the code from Buffer; SkipCBX and ExclCBX are the check boxes that go with the code in the
/// report windows' selections.
/// </summary>
public class XCodeDescSLE : XListSLE
{
    protected XCheckBox oSkipCBX;
    protected XCheckBox oExclCBX;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCodeDescSLE(params __Usual[] args) : base(args) { }

    public override __Usual Buffer
    {
        get { return Core.Upper(Core.AllTrim((string)this.TextValue)); }
        set { this.TextValue = RT.IsNil(value) ? "" : Core.AllTrim(RT.AsString(value)); }
    }

    public virtual __Usual SkipCBX
    {
        get { return new __Usual((object)oSkipCBX); }
        set { oSkipCBX = __Usual.ToObject(value) as XCheckBox; }
    }

    public virtual __Usual ExclCBX
    {
        get { return new __Usual((object)oExclCBX); }
        set { oExclCBX = __Usual.ToObject(value) as XCheckBox; }
    }

    public new virtual __Usual IvServer
    {
        get { return new __Usual((object)oCtrlFile); }
        set { oCtrlFile = __Usual.ToObject(value) as XUseFile; }
    }
}

/// <summary>General ledger account code.</summary>
public class XGLAcctSLE : XCodeDescSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGLAcctSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Election period code (program/year).</summary>
public class XPGYRSLE : XCodeDescSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPGYRSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Category code.</summary>
public class XCategorySLE : XCodeDescSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCategorySLE(params __Usual[] args) : base(args) { }
}

/// <summary>County code.</summary>
public class XCountySLE : XCodeDescSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCountySLE(params __Usual[] args) : base(args) { }
}

/// <summary>Name prefix (Mr., Mrs., Dr. …), a plain text field.</summary>
public class XPrefixSLE : XTextSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPrefixSLE(params __Usual[] args) : base(args) { }
}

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

/// <summary>Office sought by a candidate: Value is its three letter code.</summary>
public class XOfficeSLE : XCodeListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XOfficeSLE(params __Usual[] args) : base(args) { }
}

/// <summary>
/// Comparison of a selection: G(reater), L(ess), E(qual) or R(ange); the windows compare Buffer
/// with these letters, set ArrayIdx 2 for G and 3 for L, and take TheArray[5] (R) for a range.
/// </summary>
public class XGLERSLE : XArraySLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGLERSLE(params __Usual[] args) : base(args)
    {
        TheArray = new __Array(new __Usual[] { " ", "G", "L", "E", "R" });
    }

    public override __Usual Buffer
    {
        get { return Core.Upper(Core.AllTrim((string)this.TextValue)); }
        set { this.TextValue = RT.IsNil(value) ? "" : Core.Upper(Core.AllTrim(RT.AsString(value))); }
    }
}
