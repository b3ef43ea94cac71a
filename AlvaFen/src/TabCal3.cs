/*
 * Shows committee details in fixed-text fields on a tab page. One text box, oDCDummySLE, is the
 * only control that receives the parent window's FxHelp value and a message; the message says the
 * details are changed in Committee Setup. The class never sets the fields' contents itself. Its
 * properties expose the value fields as __Usual so they can be read or filled from outside.
 */
using XSharp;
using VO;

#pragma warning disable 1591

public partial class TabCal3 : XTabPage
{
    protected FixedText oDCNameFx;
    protected FixedText oDCStreetFx;
    protected FixedText oDCCityFx;
    protected XFixedText oDCFxStreet;
    protected XFixedText oDCFxName;
    protected XFixedText oDCFxCity;
    protected XFixedText oDCFxMailCity;
    protected XFixedText oDCFxMailAddr;
    protected FixedText oDCMailAddrFx;
    protected XFixedText oDCFxEMail;
    protected FixedText oDCEmailFx;
    protected XFixedText IdField;
    protected FixedText IdLabel;
    protected XFixedText oDCFxPhone1;
    protected FixedText oDCPhone1Fx;
    protected FixedText FaxLabel;
    protected XFixedText FaxField;
    protected XFixedText oDCFxTreas;
    protected FixedText oDCTreasFx;
    protected XFixedText oDCFxATreas;
    protected FixedText oDCATreasFx;
    protected XTextSLE oDCDummySLE;
    protected XFixedText oDCFxPhone2;
    protected FixedText oDCPhone2Fx;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Only this control is wired here, so its message is the one covering the whole page.
        oDCDummySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDummySLE.ParentMs = "This is the information contained in the setup for your committee.  To change any of these, go to Committee Setup.";

        return __Usual._NIL;
    }

    /// <summary>
    /// Only the value fields are exposed, not their FixedText captions. FxFax and FxID return
    /// FaxField and IdField, breaking the oDC naming pattern of the others.
    /// </summary>
    public virtual __Usual FxATreas
    {
        get { return oDCFxATreas; }
    }

    public virtual __Usual FxCity
    {
        get { return oDCFxCity; }
    }

    public virtual __Usual FxEMail
    {
        get { return oDCFxEMail; }
    }

    public virtual __Usual FxFax
    {
        get { return FaxField; }
    }

    public virtual __Usual FxID
    {
        get { return IdField; }
    }

    public virtual __Usual FxMailAddr
    {
        get { return oDCFxMailAddr; }
    }

    public virtual __Usual FxMailCity
    {
        get { return oDCFxMailCity; }
    }

    public virtual __Usual FxName
    {
        get { return oDCFxName; }
    }

    public virtual __Usual FxPhone1
    {
        get { return oDCFxPhone1; }
    }

    public virtual __Usual FxPhone2
    {
        get { return oDCFxPhone2; }
    }

    public virtual __Usual FxStreet
    {
        get { return oDCFxStreet; }
    }

    public virtual __Usual FxTreas
    {
        get { return oDCFxTreas; }
    }
}
