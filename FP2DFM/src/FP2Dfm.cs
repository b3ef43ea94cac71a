/*
 * Two tab pages expose their dialog controls to outside code through read-only properties of type
 * __Usual, each backed by a protected control field. Only the political tab has setup logic. Its
 * PostInit links four list edits and one worker edit to their description controls. It then gives
 * twelve of its controls the same ParentFx value, read from the parent window's FxHelp member. The
 * search and merge tab only wraps its checkboxes.
 */
using XSharp;
using XSharp.RDD;
using System.Windows.Forms;
using VO;

/// <summary>
/// The TabPage_Political class.
/// </summary>
public partial class TabPolitical : XTabPage
{

    #region Properties
    /// <summary>
    /// Each property has only a getter, which forwards to a private method that returns the
    /// matching oDC field. Callers can read the control but cannot replace it.
    /// </summary>
    public virtual __Usual DEPCBX { get => GetDEPCBX(); }

    public virtual __Usual EarlySLE { get => GetEarlySLE(); }

    public virtual __Usual ElectionDateSLE { get => GetElectionDateSLE(); }

    public virtual __Usual ElectionSLE { get => GetElectionSLE(); }

    public virtual __Usual MailSLE { get => GetMailSLE(); }

    public virtual __Usual PctCaptainDSLE { get => GetPctCaptainDSLE(); }

    public virtual __Usual PctCaptainSLE { get => GetPctCaptainSLE(); }

    public virtual __Usual RequestSLE { get => GetRequestSLE(); }

    public virtual __Usual ReturnSLE { get => GetReturnSLE(); }

    public virtual __Usual ThresholdSLE { get => GetThresholdSLE(); }

    #endregion

    #region Fields
    protected XTextSLE oDCThresholdSLE;

    protected VO.GroupBox oDCThresholdGB;

    /// <summary>
    /// This worker edit is paired with oDCPctCaptainDSLE in PostInit, which makes that control its
    /// description display.
    /// </summary>
    protected XWorkerSLE oDCPctCaptainSLE;

    protected XDescControl oDCPctCaptainDSLE;

    protected VO.GroupBox oDCPctCaptainGB;

    protected VO.GroupBox oDCDEPGB;

    protected VO.CheckBox oDCDEPCBX;

    /// <summary>
    /// The Request, Mail, Return and Early list edits each have a matching DSLE field. PostInit
    /// links each pair.
    /// </summary>
    protected XListSLE oDCRequestSLE;

    protected XDescControl oDCRequestDSLE;

    protected XListSLE oDCMailSLE;

    protected XDescControl oDCMailDSLE;

    protected XListSLE oDCReturnSLE;

    protected XDescControl oDCReturnDSLE;

    protected XListSLE oDCEarlySLE;

    protected XDescControl oDCEarlyDSLE;

    protected VO.GroupBox oDCAbsenteeGB;

    protected VO.FixedText oDCRequestFx;

    protected VO.FixedText oDCMailedFx;

    protected VO.FixedText oDCReturnFx;

    protected VO.FixedText oDCEarlyFx;

    protected VO.GroupBox oDCElectionGB;

    protected XElectionSLE oDCElectionSLE;

    protected VO.FixedText oDCElectionDateFx;

    protected XDateSLE oDCElectionDateSLE;
    #endregion

    #region Methods
    /// <summary>
    /// The attribute records the Clipper-style parameter names, so callers can pass positional
    /// arguments that arrive in the params array.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // A null array counts as zero arguments. Any argument position that was not supplied
        // becomes NIL, so a call with no arguments still runs.
        int iCtlPCnt = x == null ? 0 : x.Length;
        __Usual oWindow = iCtlPCnt >= 1 ? x[0] : __Usual._NIL;
        __Usual iCtlID = iCtlPCnt >= 2 ? x[1] : __Usual._NIL;
        __Usual uExtra = iCtlPCnt >= 3 ? x[2] : __Usual._NIL;
        // Each edit control gets its description control before any ParentFx is set. The two
        // threshold and DEP controls are left out of both steps.
        oDCPctCaptainSLE.DescControl = oDCPctCaptainDSLE;
        oDCRequestSLE.DescControl = oDCRequestDSLE;
        oDCMailSLE.DescControl = oDCMailDSLE;
        oDCReturnSLE.DescControl = oDCReturnDSLE;
        oDCEarlySLE.DescControl = oDCEarlyDSLE;
        // IVarGet looks up the FxHelp member on oParentWD by name at runtime. The lookup is
        // repeated for each control, and every control receives the value returned at that moment.
        oDCPctCaptainSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPctCaptainDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCRequestSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCRequestDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMailSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMailDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCReturnSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCReturnDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEarlySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEarlyDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCElectionDateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCElectionSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        // NIL is returned whatever arguments were passed.
        return __Usual._NIL;
    }

    /// <summary>
    /// The control is returned as a __Usual, so the property's caller gets a late-bound value
    /// rather than a typed VO.CheckBox.
    /// </summary>
    private __Usual GetDEPCBX()
    {
        return oDCDEPCBX;
    }

    private __Usual GetEarlySLE()
    {
        return oDCEarlySLE;
    }

    private __Usual GetElectionDateSLE()
    {
        return oDCElectionDateSLE;
    }

    private __Usual GetElectionSLE()
    {
        return oDCElectionSLE;
    }

    private __Usual GetMailSLE()
    {
        return oDCMailSLE;
    }

    private __Usual GetPctCaptainDSLE()
    {
        return oDCPctCaptainDSLE;
    }

    private __Usual GetPctCaptainSLE()
    {
        return oDCPctCaptainSLE;
    }

    private __Usual GetRequestSLE()
    {
        return oDCRequestSLE;
    }

    private __Usual GetReturnSLE()
    {
        return oDCReturnSLE;
    }

    private __Usual GetThresholdSLE()
    {
        return oDCThresholdSLE;
    }
    #endregion
}

/// <summary>
/// The TabPage_SrchMrg class.
/// </summary>
public partial class TabSrchMrg : XTabPage
{

    #region Properties
    /// <summary>
    /// These four properties follow the same pattern as the political tab. Each one wraps a
    /// checkbox field through a private getter.
    /// </summary>
    public virtual __Usual EnvGreetingCBX { get => GetEnvGreetingCBX(); }

    public virtual __Usual EnvSpouseCBX { get => GetEnvSpouseCBX(); }

    public virtual __Usual MergeSummarizeCBX { get => GetMergeSummarizeCBX(); }

    public virtual __Usual PctCatSearchCBX { get => GetPctCatSearchCBX(); }

    #endregion


    #region Fields
    protected VO.CheckBox oDCEnvGreetingCBX;

    protected VO.CheckBox oDCEnvSpouseCBX;

    /// <summary>
    /// This is the only checkbox on this tab declared as XCheckBox rather than VO.CheckBox. Its
    /// property still exposes it as a __Usual.
    /// </summary>
    protected XCheckBox oDCPctCatSearchCBX;

    protected VO.GroupBox oDCSearchGB;

    protected VO.CheckBox oDCMergeSummarizeCBX;

    protected VO.GroupBox oDCMergeGB;
    #endregion

    #region Methods
    /// <summary>
    /// Each getter simply returns its field. If the field has not been assigned, the property
    /// yields whatever value that unassigned field holds.
    /// </summary>
    private __Usual GetEnvGreetingCBX()
    {
        return oDCEnvGreetingCBX;
    }

    private __Usual GetEnvSpouseCBX()
    {
        return oDCEnvSpouseCBX;
    }

    private __Usual GetMergeSummarizeCBX()
    {
        return oDCMergeSummarizeCBX;
    }

    private __Usual GetPctCatSearchCBX()
    {
        return oDCPctCatSearchCBX;
    }
    #endregion
}
