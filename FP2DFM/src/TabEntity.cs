/*
 * Handles the committee-type radio buttons and the state field on an entity tab page and keeps
 * other pages in step with them. ButtonClick maps a clicked type button to a one-letter code. When
 * that code differs from cRType, it refills the jurisdiction and office lists on the TabState page
 * and tells the TabAcct page to SetThresholds. For some codes it also clears and disables the
 * signature and address controls. EditFocusChange refills the same lists when the state field
 * loses focus holding a value other than cRState. XPreshow seeds cRType from the group's value,
 * RType and RState let other code read or reset both cached values, and every button click ends by
 * sending EnableDisableCandInfo to the parent window.
 */
using System;
using XSharp;
using VO;

#pragma warning disable 1591

public partial class TabEntity : XTabPage
{
    /// <summary>
    /// The group's Value, not the clicked button's letter, is what XSetJuris and XSetOffice
    /// receive.
    /// </summary>
    protected XRadioButtonGroup oDCCmteTypeRBG;
    /// <summary>
    /// ButtonClick maps each of these eighteen buttons to a letter by comparing its NameSym with
    /// SymbolTable._rbtype1 through _rbtype18.
    /// </summary>
    protected XRadioButton oCCRBType1;
    protected XRadioButton oCCRBType2;
    protected XRadioButton oCCRBType3;
    protected XRadioButton oCCRBType4;
    protected XRadioButton oCCRBType5;
    protected XRadioButton oCCRBType6;
    protected XRadioButton oCCRBType7;
    protected XRadioButton oCCRBType8;
    protected XRadioButton oCCRBType9;
    protected XRadioButton oCCRBType10;
    protected XRadioButton oCCRBType11;
    protected XRadioButton oCCRBType12;
    protected XRadioButton oCCRBType13;
    protected XRadioButton oCCRBType14;
    protected XRadioButton oCCRBType15;
    protected XRadioButton oCCRBType16;
    protected XRadioButton oCCRBType17;
    protected XRadioButton oCCRBType18;
    protected XStateSLE oDCStateSLE;
    protected XFixedText10Bold oDCFxState;
    protected XTextSLE oDCCmteIDSLE;
    protected XTextSLE oDCSigSLE;
    protected XFixedText10Bold oDCFixedText2;
    protected XFixedText10Bold oDCFixedText1;
    protected XFixedText10Bold oDCSigFx;
    /// <summary>
    /// ButtonClick unchecks and disables this checkbox and its label, or re-enables them, together
    /// with the signature field.
    /// </summary>
    protected XCheckBox10 oDCTAddrCBX;
    protected XFixedText10 oDCTaddrFx;
    /// <summary>
    /// Holds the type letter for which the lists were last refreshed; ButtonClick compares each new
    /// pick against it, so clicking the current type again skips the refresh.
    /// </summary>
    private string cRType;
    /// <summary>
    /// Holds the state buffer as of the last refresh on focus loss; EditFocusChange compares the
    /// current buffer against it.
    /// </summary>
    private string cRState;

    /// <include file="Gui.xml" path="doc/TabEntity.ButtonClick/*" />
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        Control oCtrl = null;
        string cRBfx = "";

        if (__Usual.ToObject(oControlEvent) != null)
        {
            // The clicked control is read from the event's Control member by name at run time.
            oCtrl = (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }

        base.ButtonClick(oControlEvent);

        // Instr tests whether RBTYPE occurs in the upper-cased control name, so only the type
        // buttons enter this block; for example, the button whose NameSym is _rbtype7 yields C.
        if (XSharp.Core.Functions.Instr("RBTYPE", XSharp.Core.Functions.Upper((string)oCtrl.Name)))
        {
            if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype1)
                cRBfx = "N";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype2)
                cRBfx = "F";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype3)
                cRBfx = "O";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype4)
                cRBfx = "Y";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype5)
                cRBfx = "S";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype6)
                cRBfx = "G";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype7)
                cRBfx = "C";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype8)
                cRBfx = "P";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype9)
                cRBfx = "R";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype10)
                cRBfx = "M";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype11)
                cRBfx = "U";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype12)
                cRBfx = "K";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype13)
                cRBfx = "A";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype14)
                cRBfx = "T";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype15)
                cRBfx = "L";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype16)
                cRBfx = "B";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype17)
                cRBfx = "Z";
            else if ((__Symbol)oCtrl.NameSym == SymbolTable._rbtype18)
                cRBfx = "I";

            // Example: with cRType at N, clicking the _rbtype1 button yields N again and nothing
            // is refreshed. Clicking _rbtype9 yields R, so both lists are refilled, cRType becomes
            // R, and TabAcct receives SetThresholds with R.
            if (cRBfx != cRType)
            {
                // The target list controls are fetched by name from the TabState page's JurisSLE
                // and OfficeSLE, and are refilled from the state buffer and the group's Value.
                ZipCodes.Functions.XSetJuris((string)oDCStateSLE.Buffer, (string)oDCCmteTypeRBG.Value, (XArraySLE)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabState")), "JurisSLE")));
                ZipCodes.Functions.XSetOffice((string)oDCStateSLE.Buffer, (string)oDCCmteTypeRBG.Value, (XArraySLE)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabState")), "OfficeSLE")));
                // cRType is updated after both refills and before SetThresholds, so TabAcct
                // receives the new letter.
                cRType = cRBfx;
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabAcct"), "SetThresholds", new __Usual[] { cRType });
            }
            // Instr(cRBfx, "FUMG") is true when the letter appears in FUMG, so the letters F, U, M
            // and G disable the address checkbox and signature controls, while any other letter
            // matched above re-enables them.
            if (XSharp.Core.Functions.Instr(cRBfx, "FUMG"))
            {
                // The checkbox is left unchecked while disabled, and Space(0) empties the
                // signature text, so neither keeps a value behind a disabled control.
                oDCTAddrCBX.Checked = false;
                oDCTAddrCBX.Disable();
                oDCTaddrFx.Disable();
                oDCSigSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCSigSLE.Disable();
                oDCSigFx.Disable();
            }
            else
            {
                // Re-enabling doesn't restore anything, so the checkbox stays unchecked and the
                // signature stays empty if an earlier click cleared them.
                oDCTAddrCBX.Enable();
                oDCTaddrFx.Enable();
                oDCSigSLE.Enable();
                oDCSigFx.Enable();
            }
        }
        // This runs after every click, whether or not the clicked control is a type button, so the
        // parent window's EnableDisableCandInfo runs once per click.
        XSharp.RT.Functions.__InternalSend(new __Usual(oParentWD), "EnableDisableCandInfo", new __Usual[0]);
        return __Usual._NIL;
    }

    /// <include file="Gui.xml" path="doc/TabEntity.EditFocusChange/*" />
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        //Typically this method will determine if an editbox is gaining
        //or losing focus, and take some action.  It is called for EditBoxes
        //ONLY
        __Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        Control oControl = null;

        if (__Usual.ToObject(oEditFocusChangeEvent) != null)
        {
            oControl = (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        }

        base.EditFocusChange(oEditFocusChangeEvent);

        // Only focus loss is handled: GotFocus is read from the event by name, and the
        // gaining-focus case falls through to the return.
        if (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._statesle)
            {
                // CurrentText on FxState is set to XStateCode of the buffer on every exit from the
                // state field, whether or not the value changed.
                XSharp.RT.Functions.IVarPut(__Usual.ToObject(FxState), "CurrentText", ZipCodes.Functions.XStateCode((string)oDCStateSLE.Buffer));
                // This is an exact comparison, so any difference from the stored value, including
                // an empty stored value, triggers the refresh.
                if ((string)oDCStateSLE.Buffer != cRState)
                {
                    ZipCodes.Functions.XSetJuris((string)oDCStateSLE.Buffer, (string)oDCCmteTypeRBG.Value, (XArraySLE)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabState")), "JurisSLE")));
                    ZipCodes.Functions.XSetOffice((string)oDCStateSLE.Buffer, (string)oDCCmteTypeRBG.Value, (XArraySLE)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabState")), "OfficeSLE")));
                    // Because the buffer is stored after both refills, leaving the field again
                    // without editing it skips the refill.
                    cRState = (string)oDCStateSLE.Buffer;
                }
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual CmteIDSLE => new __Usual(oDCCmteIDSLE);

    public virtual __Usual CmteTypeRBG => new __Usual(oDCCmteTypeRBG);

    //Description	Use this callback method to perform tasks before the Show() method function is called in a Child/Modeless window or Dialog object
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual XPreshow(params __Usual[] args)
    {
        // Seeds cRType from the group's current value, so ButtonClick refreshes only when a
        // clicked button's letter differs from it.
        cRType = (string)oDCCmteTypeRBG.Value;
        return true;
    }

    public virtual __Usual FxState => new __Usual(oDCFxState);

    /// <summary>
    /// Setting RState to the current state buffer suppresses the next refill on focus loss; setting
    /// any other value forces one.
    /// </summary>
    public virtual __Usual RState
    {
        get { return cRState; }
        set { cRState = (string)value; }
    }

    /// <summary>
    /// Setting RType to the letter of the next clicked button suppresses that click's refresh and
    /// SetThresholds call; setting any other value forces them.
    /// </summary>
    public virtual __Usual RType
    {
        get { return cRType; }
        set { cRType = (string)value; }
    }

    /// <summary>
    /// SigFx, SigSLE, TAddrCBX and TAddrFx expose the controls ButtonClick enables and disables, so
    /// other code can reach them by name.
    /// </summary>
    public virtual __Usual SigFx => new __Usual(oDCSigFx);

    public virtual __Usual SigSLE => new __Usual(oDCSigSLE);

    public virtual __Usual StateSLE => new __Usual(oDCStateSLE);

    public virtual __Usual TAddrCBX => new __Usual(oDCTAddrCBX);

    public virtual __Usual TAddrFx => new __Usual(oDCTaddrFx);
}
