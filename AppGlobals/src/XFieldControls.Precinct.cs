// The precinct fields that the windows of FP2DFM and IxreZo declare and no file held, worked out from
// their callers: the five boxes that an XPctCodeSLE (PrecinctCodeWindow) links as CntyControl,
// CntyDControl, LControl, WControl and FCONTROL and sets up itself over the precinct file, and the
// municipality list (XMunySLE) that an XCntyPctSLE links as MunySLE, with its ward and precinct.
using XSharp;
using XSharp.Internal;

/// <summary>County code box of an XPctCodeSLE (FCOUNTY).</summary>
public class XCntyControl : XPctCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCntyControl(params __Usual[] args) : base(args) { }
}

/// <summary>County name box of an XPctCodeSLE (FCNTYNAME).</summary>
public class XCntyDControl : XPctCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCntyDControl(params __Usual[] args) : base(args) { }
}

/// <summary>Municipality or township box of an XPctCodeSLE (FMUNTWP).</summary>
public class XMunControl : XPctCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMunControl(params __Usual[] args) : base(args) { }
}

/// <summary>Ward box of an XPctCodeSLE (FWARD).</summary>
public class XWardControl : XPctCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XWardControl(params __Usual[] args) : base(args) { }
}

/// <summary>Precinct box of an XPctCodeSLE (FPCT).</summary>
public class XPctControl : XPctCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPctControl(params __Usual[] args) : base(args) { }
}

/// <summary>Municipality or township of a county (XCntyPctCtrl), with its ward and precinct boxes (WardSLE, PrecinctSLE).</summary>
public class XMunySLE : XCntyPctCtrl
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMunySLE(params __Usual[] args) : base(args) { }
}
