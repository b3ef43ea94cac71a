/*
 * Backs a tab page of edit controls paired with read-only fixed-text controls, where push-button
 * handlers copy text from the fixed-text controls into the edit controls. Each same-page copy
 * handler first tests its source with Empty and does nothing when it is blank, so a blank display
 * never wipes what the user typed. The work-address handler writes instead into controls on a
 * sibling page reached through the parent window, and asks for confirmation before replacing text
 * already there. PostInit links every edit control to the parent window's FxHelp member, so it
 * relies on oParentWD already being set. Read-only properties at the end wrap the controls in
 * usual values so late-bound code can reach them by name.
 */
using System;

using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;

public partial class TabComb1 : XTabPage
{
    /// <summary>
    /// Edit controls the user types into; the handlers below overwrite their Buffer values, and
    /// PostInit assigns ParentFx on each one of these eighteen.
    /// </summary>
    protected XPrefixSLE oDCPrefixSLE;
    protected XTextSLE oDCFNameSLE;
    protected XTextSLE oDCMNameSLE;
    protected XTextSLE oDCLNameSLE;
    protected XTextSLE oDCSuffixSLE;
    protected XTextSLE oDCSpouseSLE;
    protected XTextSLE oDCGreetingSLE;
    protected XHomeWorkMSLE oDCPrimaryHWSLE;
    protected XTextSLE oDCAddr1SLE;
    protected XTextSLE oDCAddr2SLE;
    protected XTextSLE oDCCitySLE;
    protected XStateSLE oDCStateSLE;
    protected XZipcodeSLE oDCZipSLE;
    protected XTextSLE oDCEmployerSLE;
    protected XTextSLE oDCLookupSLE;
    protected XMonthAbbrvSLE oDCMonthSLE;
    protected XTextSLE oDCDaySLE;
    protected XTextSLE oDCYearSLE;
    protected XFixedText10 oDCUpdatedLBL;
    protected XFixedText oDCFxUpdate;
    /// <summary>
    /// Push-button controls; of these only oCCPBBirthday and oCCPBLookup are exposed through
    /// properties at the end of the class.
    /// </summary>
    protected XPushButton10 oCCPBPrefix;
    protected XPushButton10 oCCPBFName;
    protected XPushButton10 oCCPBMName;
    protected XPushButton10 oCCPBLName;
    protected XPushButton10 oCCPBSuffix;
    protected XPushButton10 oCCPBSpouse;
    protected XPushButton10 oCCPBGreeting;
    protected XPushButton10 oCCPBAddr;
    protected XPushButton10 oCCPBWorkAddr;
    protected XPushButton10 oCCPBEmployer;
    protected XPushButton10 oCCPBLookup;
    protected XPushButton10 oCCPBBirthday;
    /// <summary>
    /// Fixed-text controls that the handlers copy from; they are read through Buffer and never
    /// written anywhere in this class.
    /// </summary>
    protected XFixedText oDCFxPrefix;
    protected XFixedText oDCFxFName;
    protected XFixedText oDCFxMName;
    protected XFixedText oDCFxLName;
    protected XFixedText oDCFxSuffix;
    protected XFixedText oDCFxSpouse;
    protected XFixedText oDCFxGreeting;
    protected XFixedText oDCFxAddr1;
    protected XFixedText oDCFxAddr2;
    protected XFixedText oDCFxCity;
    protected XFixedText oDCFxState;
    protected XFixedText oDCFxZip;
    protected XFixedText oDCFxUpdate1;
    protected XFixedText10 oDCUpdatedFx1;
    /// <summary>
    /// These two are VO.FixedText rather than the XFixedText type used elsewhere, and this class
    /// only exposes them through FxCount1 and FxCount2.
    /// </summary>
    protected VO.FixedText oDCFxCount1;
    protected VO.FixedText oDCFxCount2;
    protected XPushButton10 oCCPBF2Greet;
    protected XFixedText oDCFxEmployer;
    protected XFixedText10 oDCBirthdayLBL;
    protected XFixedText oDCFxMonth;
    protected XFixedText oDCFxDay;
    protected XFixedText oDCFxYear;
    protected XFixedText oDCFxLookup;
    protected XFixedText10 oDCLookupFx;
    protected XFixedText10 oDCEmployerFx;

    public virtual XSharp.__Usual PBAddr(params XSharp.__Usual[] x)
    {
        // Concatenating the five buffers and testing the result with Empty treats the address as
        // present when any one part is non-blank; then all five parts are copied together, so a
        // blank Addr2 with a non-blank City still blanks Addr2SLE.
        if (!XSharp.RT.Functions.Empty(oDCFxAddr1.Buffer + oDCFxAddr2.Buffer + oDCFxCity.Buffer + oDCFxState.Buffer + oDCFxZip.Buffer))
        {
            oDCAddr1SLE.Buffer = oDCFxAddr1.Buffer;
            oDCAddr2SLE.Buffer = oDCFxAddr2.Buffer;
            oDCCitySLE.Buffer = oDCFxCity.Buffer;
            oDCStateSLE.Buffer = oDCFxState.Buffer;
            oDCZipSLE.Buffer = oDCFxZip.Buffer;
        }
        // Handlers return NIL whether or not anything was copied, so callers cannot tell which
        // branch ran.
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBBirthday(params XSharp.__Usual[] x)
    {
        // Same any-part rule as PBAddr: month, day and year move as a set, so a fixed-text year
        // alone also replaces the month and day edits with blanks.
        if (!XSharp.RT.Functions.Empty(oDCFxMonth.Buffer + oDCFxDay.Buffer + oDCFxYear.Buffer))
        {
            oDCMonthSLE.Buffer = oDCFxMonth.Buffer;
            oDCDaySLE.Buffer = oDCFxDay.Buffer;
            oDCYearSLE.Buffer = oDCFxYear.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// The single-field handlers from here on share one pattern: copy only when the fixed text is
    /// non-blank, otherwise leave the edit control as it is.
    /// </summary>
    public virtual XSharp.__Usual PBEmployer(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxEmployer.Buffer))
        {
            oDCEmployerSLE.Buffer = oDCFxEmployer.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBF2Greet(params XSharp.__Usual[] x)
    {
        // Fills the greeting edit from the first-name fixed text, not from the greeting fixed
        // text, so this handler and PBGreeting write the same target from different sources.
        if (!XSharp.RT.Functions.Empty(oDCFxFName.Buffer))
        {
            oDCGreetingSLE.Buffer = oDCFxFName.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBFName(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxFName.Buffer))
        {
            oDCFNameSLE.Buffer = oDCFxFName.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBGreeting(params XSharp.__Usual[] x)
    {
        // Same target as PBF2Greet; whichever handler runs last decides what the greeting edit
        // holds.
        if (!XSharp.RT.Functions.Empty(oDCFxGreeting.Buffer))
        {
            oDCGreetingSLE.Buffer = oDCFxGreeting.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBLName(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxLName.Buffer))
        {
            oDCLNameSLE.Buffer = oDCFxLName.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBLookup(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxLookup.Buffer))
        {
            oDCLookupSLE.Buffer = oDCFxLookup.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBMName(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxMName.Buffer))
        {
            oDCMNameSLE.Buffer = oDCFxMName.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBPrefix(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxPrefix.Buffer))
        {
            oDCPrefixSLE.Buffer = oDCFxPrefix.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBSpouse(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxSpouse.Buffer))
        {
            oDCSpouseSLE.Buffer = oDCFxSpouse.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual PBSuffix(params XSharp.__Usual[] x)
    {
        if (!XSharp.RT.Functions.Empty(oDCFxSuffix.Buffer))
        {
            oDCSuffixSLE.Buffer = oDCFxSuffix.Buffer;
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Resolves a control on the sibling page through two late-bound names, TabComb2 on the parent
    /// window and then controlName on that page; the lookup is repeated on every call, and neither
    /// name is checked until run time.
    /// </summary>
    private object WorkAddressControl(string controlName)
    {
        object tabComb2 = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabComb2"));
        return XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(tabComb2, controlName));
    }

    /// <summary>
    /// Reads the Buffer of a sibling-page control; the result is a usual, which PBWorkAddr
    /// concatenates and casts to string.
    /// </summary>
    private XSharp.__Usual GetWorkAddressBuffer(string controlName)
    {
        return XSharp.RT.Functions.IVarGet(WorkAddressControl(controlName), "Buffer");
    }

    /// <summary>
    /// Writes straight into the sibling page's control, so the change shows on that page rather
    /// than this one.
    /// </summary>
    private void SetWorkAddressBuffer(string controlName, XSharp.__Usual value)
    {
        XSharp.RT.Functions.IVarPut(WorkAddressControl(controlName), "Buffer", value);
    }

    public virtual XSharp.__Usual PBWorkAddr(params XSharp.__Usual[] x)
    {
        // y starts true so that when the existing work address is blank the copy goes ahead with
        // no prompt.
        bool y;
        string @as = "";
        y = true;
        // Same any-part-non-blank test as PBAddr, but applied to the destination fields to decide
        // whether confirmation is needed.
        if (!XSharp.RT.Functions.Empty(GetWorkAddressBuffer("EmpAddr1SLE") + GetWorkAddressBuffer("EmpAddr2SLE") + GetWorkAddressBuffer("EmpCitySLE") + GetWorkAddressBuffer("EmpStateSLE") + GetWorkAddressBuffer("EmpZipSLE")))
        {
            // Builds the prompt body from right-trimmed parts joined by CR LF, with city, state
            // and zip on one line two spaces apart; for example "Dayton   ", "OH" and "45402" give
            // "Dayton  OH  45402", with a blank line before and after the block.
            @as = "\r\n\r\n"
                + XSharp.Core.Functions.RTrim((string)GetWorkAddressBuffer("EmpAddr1SLE")) + "\r\n"
                + XSharp.Core.Functions.RTrim((string)GetWorkAddressBuffer("EmpAddr2SLE")) + "\r\n"
                + XSharp.Core.Functions.RTrim((string)GetWorkAddressBuffer("EmpCitySLE")) + XSharp.Core.Functions.Space(2u)
                + XSharp.Core.Functions.RTrim((string)GetWorkAddressBuffer("EmpStateSLE")) + XSharp.Core.Functions.Space(2u)
                + XSharp.Core.Functions.RTrim((string)GetWorkAddressBuffer("EmpZipSLE")) + "\r\n\r\n";
            // A No answer sets y false and leaves every sibling-page field untouched.
            y = ZipCodes.Functions.YesNoBox("The retained record already has a work address:" + @as + "Are you sure you want to OVERWRITE it?", "Confirm Overwrite");
        }
        // Unlike the same-page handlers, the source fixed texts are not tested here, so blank
        // parts are written through as blanks.
        if (y)
        {
            SetWorkAddressBuffer("EmpAddr1SLE", oDCFxAddr1.Buffer);
            SetWorkAddressBuffer("EmpAddr2SLE", oDCFxAddr2.Buffer);
            SetWorkAddressBuffer("EmpCitySLE", oDCFxCity.Buffer);
            SetWorkAddressBuffer("EmpStateSLE", oDCFxState.Buffer);
            SetWorkAddressBuffer("EmpZipSLE", oDCFxZip.Buffer);
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Every ParentFx assignment reads FxHelp from oParentWD, so this must run after the parent
    /// window is attached; FxHelp is fetched again for each of the eighteen controls, and each gets
    /// whatever that member holds at this point.
    /// </summary>
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        // Hands the zip edit control a reference to this page's state edit control.
        oDCZipSLE.StateSLE = new XSharp.__Usual((object)oDCStateSLE);
        oDCPrefixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCFNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSuffixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSpouseSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCGreetingSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPrimaryHWSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAddr1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCAddr2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCCitySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCStateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCZipSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCEmployerSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLookupSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCMonthSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCDaySLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCYearSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Each property builds a new usual around the control object on every read, handing out the
    /// control itself, so late-bound callers can reach it by name the same way WorkAddressControl
    /// reads controls from TabComb2.
    /// </summary>
    public virtual XSharp.__Usual Addr1SLE { get { return new XSharp.__Usual((object)oDCAddr1SLE); } }
    public virtual XSharp.__Usual Addr2SLE { get { return new XSharp.__Usual((object)oDCAddr2SLE); } }
    public virtual XSharp.__Usual BirthdayPB { get { return new XSharp.__Usual((object)oCCPBBirthday); } }
    public virtual XSharp.__Usual CitySLE { get { return new XSharp.__Usual((object)oDCCitySLE); } }
    public virtual XSharp.__Usual DaySLE { get { return new XSharp.__Usual((object)oDCDaySLE); } }
    public virtual XSharp.__Usual EmployerFx { get { return new XSharp.__Usual((object)oDCEmployerFx); } }
    public virtual XSharp.__Usual EmployerSLE { get { return new XSharp.__Usual((object)oDCEmployerSLE); } }
    public virtual XSharp.__Usual FNameSLE { get { return new XSharp.__Usual((object)oDCFNameSLE); } }
    public virtual XSharp.__Usual FxAddr1 { get { return new XSharp.__Usual((object)oDCFxAddr1); } }
    public virtual XSharp.__Usual FxAddr2 { get { return new XSharp.__Usual((object)oDCFxAddr2); } }
    public virtual XSharp.__Usual FxCity { get { return new XSharp.__Usual((object)oDCFxCity); } }
    public virtual XSharp.__Usual FxCount1 { get { return new XSharp.__Usual((object)oDCFxCount1); } }
    public virtual XSharp.__Usual FxCount2 { get { return new XSharp.__Usual((object)oDCFxCount2); } }
    public virtual XSharp.__Usual FxDay { get { return new XSharp.__Usual((object)oDCFxDay); } }
    public virtual XSharp.__Usual FxEmployer { get { return new XSharp.__Usual((object)oDCFxEmployer); } }
    public virtual XSharp.__Usual FxFName { get { return new XSharp.__Usual((object)oDCFxFName); } }
    public virtual XSharp.__Usual FxGreeting { get { return new XSharp.__Usual((object)oDCFxGreeting); } }
    public virtual XSharp.__Usual FxLName { get { return new XSharp.__Usual((object)oDCFxLName); } }
    public virtual XSharp.__Usual FxLookup { get { return new XSharp.__Usual((object)oDCFxLookup); } }
    public virtual XSharp.__Usual FxMName { get { return new XSharp.__Usual((object)oDCFxMName); } }
    public virtual XSharp.__Usual FxMonth { get { return new XSharp.__Usual((object)oDCFxMonth); } }
    public virtual XSharp.__Usual FxPrefix { get { return new XSharp.__Usual((object)oDCFxPrefix); } }
    public virtual XSharp.__Usual FxSpouse { get { return new XSharp.__Usual((object)oDCFxSpouse); } }
    public virtual XSharp.__Usual FxState { get { return new XSharp.__Usual((object)oDCFxState); } }
    public virtual XSharp.__Usual FxSuffix { get { return new XSharp.__Usual((object)oDCFxSuffix); } }
    public virtual XSharp.__Usual FxUpdate { get { return new XSharp.__Usual((object)oDCFxUpdate); } }
    public virtual XSharp.__Usual FxUpdate1 { get { return new XSharp.__Usual((object)oDCFxUpdate1); } }
    public virtual XSharp.__Usual FxYear { get { return new XSharp.__Usual((object)oDCFxYear); } }
    public virtual XSharp.__Usual FxZip { get { return new XSharp.__Usual((object)oDCFxZip); } }
    public virtual XSharp.__Usual GreetingSLE { get { return new XSharp.__Usual((object)oDCGreetingSLE); } }
    public virtual XSharp.__Usual LNameSLE { get { return new XSharp.__Usual((object)oDCLNameSLE); } }
    public virtual XSharp.__Usual LookupFx { get { return new XSharp.__Usual((object)oDCLookupFx); } }
    public virtual XSharp.__Usual LookupPB { get { return new XSharp.__Usual((object)oCCPBLookup); } }
    public virtual XSharp.__Usual LookupSLE { get { return new XSharp.__Usual((object)oDCLookupSLE); } }
    public virtual XSharp.__Usual MNameSLE { get { return new XSharp.__Usual((object)oDCMNameSLE); } }
    public virtual XSharp.__Usual MonthSLE { get { return new XSharp.__Usual((object)oDCMonthSLE); } }
    public virtual XSharp.__Usual PrefixSLE { get { return new XSharp.__Usual((object)oDCPrefixSLE); } }
    public virtual XSharp.__Usual PrimaryHWSLE { get { return new XSharp.__Usual((object)oDCPrimaryHWSLE); } }
    public virtual XSharp.__Usual SpouseSLE { get { return new XSharp.__Usual((object)oDCSpouseSLE); } }
    public virtual XSharp.__Usual StateSLE { get { return new XSharp.__Usual((object)oDCStateSLE); } }
    public virtual XSharp.__Usual SuffixSLE { get { return new XSharp.__Usual((object)oDCSuffixSLE); } }
    public virtual XSharp.__Usual YearSLE { get { return new XSharp.__Usual((object)oDCYearSLE); } }
    public virtual XSharp.__Usual ZipSLE { get { return new XSharp.__Usual((object)oDCZipSLE); } }
}
