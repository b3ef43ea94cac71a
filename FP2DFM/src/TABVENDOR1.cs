/*
 * Runs the vendor tab page of a parent window, with fields for vendor code and name, address,
 * account, phone, fax, e-mail, person name parts, payee and an optional location. PostInit links
 * related controls and gives each edit field the parent's help object and a help message, then
 * shows or hides the location field based on a global flag. EditFocusChange responds when a field
 * loses focus. Leaving the code or name field updates the parent's stored account number and
 * caption, and leaving the ZIP field may fill in city and state. The properties return the
 * controls as usual values so other code can reach them by name.
 */
using System;
using System.Linq;
using XSharp;
using VO;

/// <summary>
/// The TABVENDOR1 class.
/// </summary>
public partial class TABVENDOR1 : XTabPage
{
    /// <summary>
    /// Numeric vendor-code field. EditFocusChange copies its buffer to the parent's TemAccNo, and
    /// it is the only control the AccSLE setter can replace.
    /// </summary>
    protected XNumberSLE AccountNumberBox;

	protected XTextSLE oDCDescSLE;

	protected XTextSLE oDCStreetSLE;

	protected XTextSLE oDCCitySLE;

	protected XStateSLE oDCStateSLE;

	protected XZipcodeSLE oDCZipSLE;

	protected XTextSLE oDCAccountSLE;

	protected XPhoneSLE oDCPhoneSLE;

	protected XPhoneSLE FaxBox;

	protected XTextSLE oDCEMailSLE;

	protected XTextSLE oDCPrefixSLE;

	protected XTextSLE oDCFNameSLE;

	protected XTextSLE oDCMNameSLE;

	protected XTextSLE oDCLNameSLE;

	protected XTextSLE oDCSuffixSLE;

	protected XTextSLE oDCPayeeSLE;

	protected XLocationSLE LocationBox;

	protected XDescControl oDCLocDSLE;

	protected XTextSLE oDCOpWarnSLE;

	protected XFixedTextBold oDCVenCodeFx;

	protected XFixedTextBold oDCNameFx;

	protected XFixedTextBold oDCAddressFx;

	protected XFixedTextBold oDCCityFx;

	protected XFixedTextBold oDCAccountFx;

	protected XFixedTextBold oDCPhoneFx;

	protected XFixedTextBold FaxLabel;

	protected XFixedTextBold oDCEmailFx;

	protected XFixedTextBold oDCPayeeFx;

	protected XFixedTextBold oDCLocationFx;

    protected XFixedTextBold oDCOpWarnFx;

    /// <summary>
    /// The Clipper calling convention passes the focus-change event in the first slot of the usual
    /// array.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        // Missing arguments become NIL, so a call with no array or an empty array still runs.
        int @__usualI = x is null ? 0 : x.Length;
        var oControl = ((@__usualI < 1) ? __Usual._NIL : x[0]);
        // The affected control is read from the event's Control ivar only when the event object is
        // not null.
        var oAccessControl = (VO.Control)__Usual.ToObject((__Usual.ToObject(oControl) != null)
            ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), "Control")
            : default(__Usual));
        // The base handler runs before this page's own handling.
        base.EditFocusChange(oControl);
        // Nothing happens on focus gain. Only losing focus updates the parent or the address
        // fields.
        if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), "GotFocus"))
        {
            // The field is identified by comparing its name symbol, so the code or name field
            // counts only if its NameSym matches _accsle or _descsle.
            if (((__Symbol)oAccessControl.NameSym == SymbolTable._accsle) || ((__Symbol)oAccessControl.NameSym == SymbolTable._descsle))
            {
                // The number is written to the parent first because the caption below reads it
                // back from TemAccNo.
                XSharp.RT.Functions.IVarPut(__Usual.ToObject(ParentWD), "TemAccNo", AccountNumberBox.Buffer);
                // Caption is CapFixed, then the number formatted 7 wide and trimmed, then four
                // spaces, then the name with trailing spaces removed. For example, with CapFixed
                // "Vendor: ", number 42 and name "Acme   ", Str2 gives "     42", AllTrim gives
                // "42", and the caption becomes "Vendor: 42    Acme".
                XSharp.RT.Functions.IVarPut(__Usual.ToObject(ParentWD), "caption", XSharp.RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "CapFixed") + (__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str2((__Float)XSharp.RT.Functions.IVarGet(__Usual.ToObject(ParentWD), "TemAccNo"), (uint)7)) + (__Usual)XSharp.Core.Functions.Space(4) + (__Usual)XSharp.Core.Functions.RTrim((string)oDCDescSLE.Buffer));
            }
            else
            {
                if ((__Symbol)oAccessControl.NameSym == SymbolTable._zipsle)
                {
                    // City and state are overwritten only when NewZipData reports new data.
                    // Otherwise the user's entries stay.
                    if ((bool)oDCZipSLE.NewZipData())
                    {
                        oDCCitySLE.Buffer = oDCZipSLE.City;
                        oDCStateSLE.Buffer = oDCZipSLE.State;
                    }

                }

            }

        }

        // The method always returns NIL.
        return __Usual._NIL;
    }

    /// <summary>
    /// The four setup arguments are unpacked in order, and any that are missing become NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        int @__usualI = x is null ? 0 : x.Length;
        var oWindow = ((@__usualI < 1) ? __Usual._NIL : x[0]);
        var iCtlID = ((@__usualI < 2) ? __Usual._NIL : x[1]);
        var oServer = ((@__usualI < 3) ? __Usual._NIL : x[2]);
        var uExtra = ((@__usualI < 4) ? __Usual._NIL : x[3]);
        // Links are set before any field is used, giving the location box its description control
        // and the ZIP box its state box.
        LocationBox.DescControl = oDCLocDSLE;
        oDCZipSLE.StateSLE = oDCStateSLE;
        // The parent's FxHelp value is fetched once per field, so all these fields share whatever
        // object the parent holds.
        AccountNumberBox.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPrefixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCFNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSuffixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCStreetSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCitySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCStateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCZipSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAccountSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPhoneSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        FaxBox.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEMailSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPayeeSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        // Help messages are assigned to the same fields that received ParentFx.
        AccountNumberBox.ParentMs = "Enter the vendor code.  Don't worry about entering a duplicate code because the system won't let you save a duplicate.";
        oDCDescSLE.ParentMs = "Enter the vendor name.";
        oDCStreetSLE.ParentMs = "Enter the Street Address (34 spaces).";
        oDCCitySLE.ParentMs = "Enter the City (20 spaces).";
        oDCStateSLE.ParentMs = "Enter a valid two-letter state code.";
        oDCZipSLE.ParentMs = "Enter the ZIP code.";
        oDCAccountSLE.ParentMs = "Enter your account number with this vendor.";
        oDCPhoneSLE.ParentMs = "Enter the phone number.";
        FaxBox.ParentMs = "Enter the fax number.";
        oDCEMailSLE.ParentMs = "Enter the email address (40 spaces).";
        oDCPayeeSLE.ParentMs = "Enter the Payee Name, if it is different from the company name.";
        // GLOlLOCATION decides whether the location feature appears on this page at all.
        if (!ZipCodes.Functions.GLOlLOCATION)
        {
            // Space(0) empties the location buffer before it is hidden along with its label.
            LocationBox.Buffer = XSharp.Core.Functions.Space(0);
            LocationBox.Hide();
            oDCLocationFx.Hide();
        }
        else
        {
            // The label and both tooltips take their wording from GLOcLOCLABEL, so the text
            // follows the configured name.
            oDCLocationFx.Buffer = ZipCodes.Functions.GLOcLOCLABEL;
            LocationBox.ToolTipText = "Enter the " + ZipCodes.Functions.GLOcLOCLABEL + " code.  Hit <F3> to SEARCH or <Tab> to enter the description.";
            oDCLocDSLE.ToolTipText = "Enter the " + ZipCodes.Functions.GLOcLOCLABEL + " description.  Hit <F3> to SEARCH or <Shift><Tab> to enter the code.";
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// This is the only property with a setter. The value is unwrapped and cast to XNumberSLE, so
    /// any other object type fails the cast.
    /// </summary>
    public virtual __Usual AccSLE
    {
        get
        {
            return AccountNumberBox;
        }

        set
        {
            AccountNumberBox = (XNumberSLE)__Usual.ToObject(value);
        }
    }

    /// <summary>
    /// This and the following properties are read-only and return the stored control field
    /// directly.
    /// </summary>
    public virtual __Usual AccountSLE
    {
        get
        {
            return oDCAccountSLE;
        }
    }

    public virtual __Usual CitySLE
    {
        get
        {
            return oDCCitySLE;
        }
    }

    public virtual __Usual DescSLE
    {
        get
        {
            return oDCDescSLE;
        }
    }

    public virtual __Usual EmailSLE
    {
        get
        {
            return oDCEMailSLE;
        }
    }

    public virtual __Usual FaxSLE
    {
        get
        {
            return FaxBox;
        }
    }

    public virtual __Usual FNameSLE
    {
        get
        {
            return oDCFNameSLE;
        }
    }

    public virtual __Usual LNameSLE
    {
        get
        {
            return oDCLNameSLE;
        }
    }

    /// <summary>
    /// This returns the location box even when PostInit has hidden it.
    /// </summary>
    public virtual __Usual LocSLE
    {
        get
        {
            return LocationBox;
        }
    }

    public virtual __Usual MNameSLE
    {
        get
        {
            return oDCMNameSLE;
        }
    }

    public virtual __Usual OpWarnSLE
    {
        get
        {
            return oDCOpWarnSLE;
        }
    }

    public virtual __Usual PayeeSLE
    {
        get
        {
            return oDCPayeeSLE;
        }
    }

    public virtual __Usual PhoneSLE
    {
        get
        {
            return oDCPhoneSLE;
        }
    }

    public virtual __Usual PrefixSLE
    {
        get
        {
            return oDCPrefixSLE;
        }
    }

    public virtual __Usual StateSLE
    {
        get
        {
            return oDCStateSLE;
        }
    }

    public virtual __Usual StreetSLE
    {
        get
        {
            return oDCStreetSLE;
        }
    }

    public virtual __Usual SuffixSLE
    {
        get
        {
            return oDCSuffixSLE;
        }
    }

    /// <summary>
    /// The ZIP box is exposed by itself. Its links to the state box and to the parent's help object
    /// are set in PostInit.
    /// </summary>
    public virtual __Usual ZipSLE
    {
        get
        {
            return oDCZipSLE;
        }
    }
}
