/*
 * Drives one tab page of a record-entry window that holds a person's names, primary and secondary
 * addresses, phones, email, occupation and employer. The three event overrides (ButtonClick,
 * EditChange, EditFocusChange) look up the symbol name of the control that raised the event and
 * react in one of several ways: they enable, disable, show or hide related controls, fill fields
 * from the location, master or codes files, or write into controls on the sibling pages TabMas2
 * and TabMas3 through the parent window. The private cR… fields remember values so that unticking
 * a checkbox or clearing a location code can put earlier text back; outside code feeds most of
 * them through the write-only R… properties. PostInit links the description and state controls
 * that the zip and location handlers read, and it seeds the remembered email, Nixie and NoMail
 * values.
 */
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using AppFns = ZipCodes.Functions;

public partial class TabMas1 : XTabPage
{
    protected XNumberSLE oDCAccSLE;
    protected XPrefixSLE oDCPrefixSLE;
    protected XTextSLE oDCFNameSLE;
    protected XTextSLE oDCMNameSLE;
    protected XTextSLE oDCLNameSLE;
    protected XTextSLE oDCSuffixSLE;
    protected XTextSLE oDCSpouseSLE;
    protected XTextSLE oDCGreetingSLE;
    protected XLocationSLE oDCPrimaryLocSLE;
    protected XDescControl oDCPrimaryLocDSLE;
    protected XHomeWorkMSLE oDCPrimaryHWSLE;
    protected XTextSLE oDCAddr1SLE;
    protected XTextSLE oDCAddr2SLE;
    protected XTextSLE oDCCitySLE;
    protected XStateSLE oDCStateSLE;
    protected XZipcodeSLE oDCZipSLE;
    protected PushButton oCCPBSwitch;
    protected XGroupBox oDCPrimaryGB;
    protected XLocationSLE oDCSecondaryLocSLE;
    protected XDescControl oDCSecondaryLocDSLE;
    protected XHomeWorkMSLE oDCSecondaryHWSLE;
    protected XTextSLE oDCEmpAddr1SLE;
    protected XTextSLE oDCEmpAddr2SLE;
    protected XTextSLE oDCEmpCitySLE;
    protected XStateSLE oDCEmpStateSLE;
    protected XZipcodeSLE oDCEmpZipSLE;
    protected XGroupBox oDCSecondaryGB;
    protected XCheckBox oDCNoCallsCBX;
    protected XTextSLE oDCPh1DescSLE;
    protected XPhoneSLE oDCPhone1SLE;
    protected XTextSLE oDCPh1ExtSLE;
    protected XTextSLE oDCPh2DescSLE;
    protected XPhoneSLE oDCPhone2SLE;
    protected XTextSLE oDCPh2ExtSLE;
    protected XTextSLE oDCPh3DescSLE;
    protected XPhoneSLE oDCPhone3SLE;
    protected XTextSLE oDCPh3ExtSLE;
    protected XPhoneSLE oDCCellSLE;
    protected XPhoneSLE oDCFaxSLE;
    protected XSNixieSLE oDCNixie1SLE;
    protected XCheckBox oDCOccCodeCBX;
    protected XTextSLE oDCOccupationSLE;
    protected XOccuSLE oDCOccuSLE;
    protected XDescControl oDCOccuDSLE;
    protected XTextSLE oDCEmployerSLE;
    protected XTextSLE oDCPositionSLE;
    protected XGroupBox oDCEMailGB;
    protected XCheckBox oDCNoEmailCBX;
    protected XTextSLE oDCEMail1SLE;
    protected XTextSLE oDCEMail2SLE;
    protected XFixedTextBold oDCFileFx;
    protected XFixedTextBold oDCPrefixFx;
    protected XFixedTextBold oDCFirstFx;
    protected XFixedTextBold oDCMiddleFx;
    protected XFixedTextBold oDCLastFx;
    protected XFixedTextBold oDCSuffixFx;
    protected XFixedTextBold oDCSpouseFx;
    protected XFixedTextBold oDCTitleFx;
    protected XFixedTextBold oDCEmployerFx;
    protected XFixedTextBold oDCPhoneFx;
    protected XFixedTextBold oDCPhoneDescFx;
    protected XFixedTextBold oDCExtFx;
    protected XFixedText10 oDCFxLabel4;
    protected GroupBox oDCPhoneGB;
    protected XFixedTextBold oDCRelatedFx;
    protected XFixedText oDCFxCounty;
    protected XFixedTextBold oDCCellFx;
    protected XFixedText10 oDCFaxFx;
    protected XLookupCtrl oDCRNameSLE;
    protected XPersonSLE oDCRelatedSLE;
    protected PushButton oCCPBText;
    protected XCheckBox oDCNoMailCBX;
    protected XSNoMailSLE oDCNoMailSLE;
    protected XSNixieSLE oDCNixie2SLE;
    protected XGroupBox oDCNixieGB;
    protected XCheckBox oDCNixie1CBX;
    protected XCheckBox oDCNixie2CBX;
    /// <summary>
    /// cRelated keeps the related-record text as it stood when that field last lost focus.
    /// cREmployer is the employer text to put back when a location code is cleared. While it is
    /// empty, choosing a location copies the location's description into the employer field.
    /// </summary>
    private string cRelated, cREmployer;
    /// <summary>
    /// lNoEmail is reached only through the NoEmail property; PostInit starts it at false.
    /// </summary>
    private bool lNoEmail;
    /// <summary>
    /// cEmail1 and cEmail2 keep the addresses that were set aside when email was opted out, so that
    /// opting back in can restore them. cEmailOE holds an eight-character DToS date, two spaces,
    /// then the opted-out address, so the address starts at character 11.
    /// </summary>
    private string cEmail1, cEmail2, cEmailOE;
    /// <summary>
    /// The location codes last applied, right-padded to 10 characters so they compare equal to the
    /// padded text read in EditChange. An empty or all-blank value means no location is in effect.
    /// </summary>
    private string cRPrimaryLoc, cRSecondaryLoc;
    /// <summary>
    /// Address values (home/work kind, lines, city, state, zip) for the primary (cRA…, cR…) and
    /// secondary (cRE…, cRSec…) groups. They are written back into the controls when a location has
    /// no address of its own or when its code is cleared.
    /// </summary>
    private string cRAHW, cREHW, cRAddr1, cRAddr2, cRCity, cRState, cRZip, cRSecAddr1, cRSecAddr2, cRSecCity, cRSecState, cRSecZip;
    /// <summary>
    /// The last Nixie and NoMail buffer values. A checkbox handler saves the buffer here before
    /// blanking it and restores it when the box is ticked again.
    /// </summary>
    private string cRNixie1, cRNixie2, cRNoMail;

    /// <summary>
    /// Reads a Clipper-style argument by position. It returns NIL when the array is null or too
    /// short, so handlers called with fewer arguments still work.
    /// </summary>
    private static __Usual Arg(__Usual[] aArgs, int nPos)
    {
        return aArgs != null && aArgs.Length > nPos ? aArgs[nPos] : __Usual._NIL;
    }

    /// <summary>
    /// Reads the control's NameSym late-bound, so it works on an untyped object; the EditChange
    /// branches compare the result against SymbolTable symbols.
    /// </summary>
    private static __Symbol ControlName(object oControl)
    {
        return (__Symbol)RT.IVarGet(oControl, "NameSym");
    }

    /// <summary>
    /// Calls FIELDGET on whatever server object is passed. Here that is the IvServer of a location
    /// control, so it returns the field of the record that control currently points at.
    /// </summary>
    private static __Usual FieldOf(__Usual oServer, __Symbol symField)
    {
        return RT.Send(oServer, "FIELDGET", symField);
    }

    private static __Usual MasterField(__Symbol symField)
    {
        // Reads from the current record of the global master server, so its result depends on
        // where the last Seek left that server.
        return AppFns.GLOoIVMASTER.FIELDGET(symField);
    }

    /// <summary>
    /// Reaches a sibling page by reading the parent window's instance variable named cTab, then
    /// that page's control named cControl. Both lookups are late-bound by name.
    /// </summary>
    private __Usual TabControl(string cTab, string cControl)
    {
        return RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, cTab)), cControl);
    }

    /// <summary>
    /// Reads one property (cVar) of a control on a sibling page, found through TabControl.
    /// </summary>
    private __Usual GetTab(string cTab, string cControl, string cVar)
    {
        return RT.IVarGet(__Usual.ToObject(TabControl(cTab, cControl)), cVar);
    }

    /// <summary>
    /// Writes uValue into one property of a control on a sibling page, found through TabControl.
    /// </summary>
    private void PutTab(string cTab, string cControl, string cVar, __Usual uValue)
    {
        RT.IVarPut(__Usual.ToObject(TabControl(cTab, cControl)), cVar, uValue);
    }

    /// <summary>
    /// Sends a no-argument message such as "Show", "Hide", "Enable" or "Disable" to a control on a
    /// sibling page.
    /// </summary>
    private void SendTab(string cTab, string cControl, string cMethod)
    {
        RT.Send(TabControl(cTab, cControl), cMethod);
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] aArgs)
    {
        // oControl stays null when no event object is passed. The base handler is still called
        // with the NIL argument before the name dispatch below.
        __Usual oControlEvent = Arg(aArgs, 0);
        Control oControl = null;
        if (!RT.IsNil(oControlEvent))
        {
            oControl = (Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }
        base.ButtonClick(oControlEvent);

        if (!(bool)SkipEdit)
        {
            // use this code to intercept events on controls. It will only react to events on the tabpage itself.
            if ((__Symbol)oControl.NameSym == SymbolTable._noemailcbx)
            {
                // A ticked NoEmail box passes 0 to EnableDisableEmails, which sets the addresses
                // aside and locks them. An unticked box passes 1, which re-enables the fields and
                // restores them.
                if (__Usual.__InexactEquals(oDCNoEmailCBX.Checked, true))
                {
                    EnableDisableEmails(0);
                }
                else
                {
                    EnableDisableEmails(1);
                }
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._nocallscbx)
            {
                // Uses the same 0/1 convention for the phone group as the email group above.
                if (__Usual.__InexactEquals(oDCNoCallsCBX.Checked, true))
                {
                    EnableDisablePhones(0);
                }
                else
                {
                    EnableDisablePhones(1);
                }
            }
            else
            {
                if ((__Symbol)oControl.NameSym == SymbolTable._occcodecbx)
                {
                    // Ticking the occupation-code box switches from free text to a coded
                    // occupation. If free text was entered, the codes file is searched by its
                    // description order, and a match fills in the code.
                    if (__Usual.__InexactEquals(oDCOccCodeCBX.Checked, true))
                    {
                        if (!RT.Empty(oDCOccupationSLE.CurrentText))
                        {
                            // The seek key is "O" followed by the upper-cased occupation text. For
                            // example, text "teacher" looks up "OTEACHER". A miss leaves the code
                            // buffer empty instead of keeping a stale code.
                            AppFns.GLOoIVCODES0.SetOrder("DESC");
                            if ((bool)AppFns.GLOoIVCODES0.Seek("O" + Core.Upper((string)oDCOccupationSLE.CurrentText), false, false))
                            {
                                oDCOccuSLE.Buffer = Core.RTrim((string)AppFns.GLOoIVCODES0.FIELDGET(SymbolTable._fcode));
                            }
                            else
                            {
                                oDCOccuSLE.Buffer = Core.Space(0);
                            }
                        }
                        // The code field is enabled and its description control shown, while the
                        // free-text field is hidden, so only one form of occupation is visible at
                        // a time.
                        oDCOccuSLE.Enable();
                        oDCOccuDSLE.Show();
                        oDCOccupationSLE.Hide();
                    }
                    else
                    {
                        // Unticking goes back to free text. When the free-text field is empty, the
                        // description of the code is copied into it so the occupation is not lost,
                        // and then the code is cleared and its controls are hidden.
                        if (RT.Empty(oDCOccupationSLE.CurrentText))
                        {
                            oDCOccupationSLE.CurrentText = oDCOccuDSLE.CurrentText;
                        }
                        oDCOccuSLE.Buffer = Core.Space(0);
                        oDCOccuSLE.Disable();
                        oDCOccuDSLE.Hide();
                        oDCOccupationSLE.Show();
                    }
                }
                else if ((__Symbol)oControl.NameSym == SymbolTable._nomailcbx)
                {
                    // Ticking NoMail restores the value saved when the box was last unticked and
                    // moves focus to it.
                    if (__Usual.__InexactEquals(oDCNoMailCBX.Checked, true))
                    {
                        oDCNoMailSLE.Buffer = cRNoMail;
                        oDCNoMailSLE.Enable();
                        oDCNoMailSLE.SetFocus();
                    }
                    else
                    {
                        // The current NoMail value is saved into cRNoMail before the buffer is
                        // overwritten with five spaces, so a later tick can bring it back.
                        cRNoMail = (string)oDCNoMailSLE.Buffer;
                        oDCNoMailSLE.Buffer = Core.Space(5);
                        oDCNoMailSLE.Disable();
                    }
                }
                else if ((__Symbol)oControl.NameSym == SymbolTable._nixie1cbx)
                {
                    // Ticking Nixie1 locks every primary-address control, including the home/work
                    // and location fields, and shows the Nixie1 field with its last saved value.
                    if (__Usual.__InexactEquals(oDCNixie1CBX.Checked, true))
                    {
                        oDCPrimaryHWSLE.Disable();
                        oDCPrimaryLocSLE.Disable();
                        oDCAddr1SLE.Disable();
                        oDCAddr2SLE.Disable();
                        oDCCitySLE.Disable();
                        oDCStateSLE.Disable();
                        oDCZipSLE.Disable();
                        oDCNixie1SLE.Buffer = cRNixie1;
                        oDCNixie1SLE.Show();
                        oDCNixie1SLE.SetFocus();
                    }
                    else
                    {
                        // Unticking re-enables the primary-address controls, saves the Nixie1
                        // value into cRNixie1, blanks and hides the field, and returns focus to
                        // the first address line.
                        oDCPrimaryHWSLE.Enable();
                        oDCPrimaryLocSLE.Enable();
                        oDCAddr1SLE.Enable();
                        oDCAddr2SLE.Enable();
                        oDCCitySLE.Enable();
                        oDCStateSLE.Enable();
                        oDCZipSLE.Enable();
                        cRNixie1 = (string)oDCNixie1SLE.Buffer;
                        oDCNixie1SLE.Buffer = Core.Space(0);
                        oDCNixie1SLE.Hide();
                        oDCAddr1SLE.SetFocus();
                    }
                }
                else if ((__Symbol)oControl.NameSym == SymbolTable._nixie2cbx)
                {
                    // Applies the same rules as Nixie1, but to the secondary (Emp…) address group
                    // and cRNixie2.
                    if (__Usual.__InexactEquals(oDCNixie2CBX.Checked, true))
                    {
                        oDCSecondaryHWSLE.Disable();
                        oDCSecondaryLocSLE.Disable();
                        oDCEmpAddr1SLE.Disable();
                        oDCEmpAddr2SLE.Disable();
                        oDCEmpCitySLE.Disable();
                        oDCEmpStateSLE.Disable();
                        oDCEmpZipSLE.Disable();
                        oDCNixie2SLE.Buffer = cRNixie2;
                        oDCNixie2SLE.Show();
                        oDCNixie2SLE.SetFocus();
                    }
                    else
                    {
                        oDCSecondaryHWSLE.Enable();
                        oDCSecondaryLocSLE.Enable();
                        oDCEmpAddr1SLE.Enable();
                        oDCEmpAddr2SLE.Enable();
                        oDCEmpCitySLE.Enable();
                        oDCEmpStateSLE.Enable();
                        oDCEmpZipSLE.Enable();
                        cRNixie2 = (string)oDCNixie2SLE.Buffer;
                        oDCNixie2SLE.Buffer = Core.Space(0);
                        oDCNixie2SLE.Hide();
                        oDCEmpAddr1SLE.SetFocus();
                    }
                }
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DisableAddr(params __Usual[] aArgs)
    {
        // Sets control states from the values already in the buffers rather than from a click. An
        // unticked NoMail box leaves its field disabled.
        if (__Usual.__InexactEquals(oDCNoMailCBX.Checked, false))
        {
            oDCNoMailSLE.Disable();
        }
        // A non-empty Nixie1 buffer locks the primary address group, shows the field and ticks its
        // box, which gives the same state that ticking Nixie1 in ButtonClick produces. An empty
        // buffer just hides the field.
        if (!RT.Empty(oDCNixie1SLE.Buffer))
        {
            oDCNixie1SLE.Show();
            oDCPrimaryHWSLE.Disable();
            oDCPrimaryLocSLE.Disable();
            oDCAddr1SLE.Disable();
            oDCAddr2SLE.Disable();
            oDCCitySLE.Disable();
            oDCStateSLE.Disable();
            oDCZipSLE.Disable();
            oDCNixie1SLE.Show();
            oDCNixie1CBX.Checked = true;
        }
        else
        {
            oDCNixie1SLE.Hide();
        }
        // Applies the same rule to Nixie2 and the secondary address group.
        if (!RT.Empty(oDCNixie2SLE.Buffer))
        {
            oDCSecondaryHWSLE.Disable();
            oDCSecondaryLocSLE.Disable();
            oDCEmpAddr1SLE.Disable();
            oDCEmpAddr2SLE.Disable();
            oDCEmpCitySLE.Disable();
            oDCEmpStateSLE.Disable();
            oDCEmpZipSLE.Disable();
            oDCNixie2SLE.Show();
            oDCNixie2CBX.Checked = true;
        }
        else
        {
            oDCNixie2SLE.Hide();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] aArgs)
    {
        // Reads the event's control in the same way as ButtonClick. Unlike ButtonClick, the name
        // is read through ControlName rather than a typed Control cast.
        __Usual oControlEvent = Arg(aArgs, 0);
        object oControl = null;
        if (!RT.IsNil(oControlEvent))
        {
            oControl = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }
        base.EditChange(oControlEvent);
        if (!lSkipEdit)
        {
            // use this code to intercept events on controls. It will only react to events on the tabpage itself.
            if (ControlName(oControl) == SymbolTable._primarylocsle)
            {
                // Re-applies a location only when its padded code differs from cRPrimaryLoc. For
                // example, "A12" becomes "A12" plus seven spaces, which matches the stored value
                // on repeat edits, so typing the same code again does not overwrite the address.
                if (!RT.Empty(oDCPrimaryLocSLE.CurrentText))
                {
                    if (RT.PadR(oDCPrimaryLocSLE.CurrentText, 10, " ") != cRPrimaryLoc)
                    {
                        // Loc there
                        oDCSecondaryLocSLE.Hide();
                        // The five address fields of the location record are added together, so
                        // this test fails only when every one of them is empty.
                        if (!RT.Empty(FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._faddr1) +
                            FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._faddr2) +
                            FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._fcity) +
                            FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._fstate) +
                            FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._fzip)))
                        {
                            // A location that has an address marks the primary group as "Work" and
                            // copies the location's address fields into it.
                            oDCPrimaryHWSLE.CurrentText = "Work";
                            oDCAddr1SLE.CurrentText = FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._faddr1);
                            oDCAddr2SLE.CurrentText = FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._faddr2);
                            oDCCitySLE.CurrentText = FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._fcity);
                            oDCStateSLE.CurrentText = FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._fstate);
                            oDCZipSLE.CurrentText = FieldOf(oDCPrimaryLocSLE.IvServer, SymbolTable._fzip);
                        }
                        else
                        {
                            // A location without an address falls back to the remembered primary
                            // values rather than leaving the previous location's address in place.
                            oDCPrimaryHWSLE.CurrentText = cRAHW;
                            oDCAddr1SLE.CurrentText = cRAddr1;
                            oDCAddr2SLE.CurrentText = cRAddr2;
                            oDCCitySLE.CurrentText = cRCity;
                            oDCStateSLE.CurrentText = cRState;
                            oDCZipSLE.CurrentText = cRZip;
                        }
                        // Employer is filled from the location description only when no employer
                        // was remembered. PrimaryLocSLE is the property wrapping oDCPrimaryLocSLE,
                        // so this reads the same server as the lines above.
                        if (RT.Empty(cREmployer))
                        {
                            oDCEmployerSLE.CurrentText = Core.RTrim((string)FieldOf(RT.IVarGet(__Usual.ToObject(PrimaryLocSLE), "IvServer"), SymbolTable._fdesc));
                        }
                        // The padded code is recorded so the next edit with the same code is
                        // skipped by the comparison above.
                        cRPrimaryLoc = RT.PadR(oDCPrimaryLocSLE.CurrentText, 10, " ");
                    }
                }
                else if (!RT.Empty(cRPrimaryLoc))
                {
                    oDCSecondaryLocSLE.Show();
                    oDCPrimaryHWSLE.CurrentText = cRAHW;
                    oDCEmployerSLE.CurrentText = cREmployer;
                    oDCAddr1SLE.CurrentText = cRAddr1;
                    oDCAddr2SLE.CurrentText = cRAddr2;
                    oDCCitySLE.CurrentText = cRCity;
                    oDCStateSLE.CurrentText = cRState;
                    oDCZipSLE.CurrentText = cRZip;
                    cRPrimaryLoc = Core.Space(10);
                }
            }
            else if (ControlName(oControl) == SymbolTable._primaryhwsle)
            {
                if (!RT.Empty(oDCPrimaryHWSLE.CurrentText))
                {
                    // The group caption shows the home/work text, for example "Work" gives
                    // "Primary (Work)". When the field is empty the caption reverts to "Primary
                    // Address".
                    oDCPrimaryGB.Caption = "Primary (" + oDCPrimaryHWSLE.CurrentText + ")";
                }
                else
                {
                    oDCPrimaryGB.Caption = "Primary Address";
                }
            }
            else if (ControlName(oControl) == SymbolTable._secondarylocsle)
            {
                if (!RT.Empty(oDCSecondaryLocSLE.CurrentText))
                {
                    // Applies the same rules as the primary location branch, but uses the Emp…
                    // controls, cRSecondaryLoc and the cRSec… and cREHW remembered values.
                    // Choosing a secondary location hides the primary location field.
                    if (RT.PadR(oDCSecondaryLocSLE.CurrentText, 10, " ") != cRSecondaryLoc)
                    {
                        // Loc there
                        oDCPrimaryLocSLE.Hide();
                        if (!RT.Empty(FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._faddr1) +
                            FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._faddr2) +
                            FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fcity) +
                            FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fstate) +
                            FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fzip)))
                        {
                            oDCSecondaryHWSLE.CurrentText = "Work";
                            oDCEmpAddr1SLE.CurrentText = FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._faddr1);
                            oDCEmpAddr2SLE.CurrentText = FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._faddr2);
                            oDCEmpCitySLE.CurrentText = FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fcity);
                            oDCEmpStateSLE.CurrentText = FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fstate);
                            oDCEmpZipSLE.CurrentText = FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fzip);
                        }
                        else
                        {
                            oDCSecondaryHWSLE.CurrentText = cREHW;
                            oDCEmpAddr1SLE.CurrentText = cRSecAddr1;
                            oDCEmpAddr2SLE.CurrentText = cRSecAddr2;
                            oDCEmpCitySLE.CurrentText = cRSecCity;
                            oDCEmpStateSLE.CurrentText = cRSecState;
                            oDCEmpZipSLE.CurrentText = cRSecZip;
                        }
                        if (RT.Empty(cREmployer))
                        {
                            oDCEmployerSLE.CurrentText = Core.RTrim((string)FieldOf(oDCSecondaryLocSLE.IvServer, SymbolTable._fdesc));
                        }
                        cRSecondaryLoc = RT.PadR(oDCSecondaryLocSLE.CurrentText, 10, " ");
                    }
                }
                else if (!RT.Empty(cRSecondaryLoc))
                {
                    // Clearing the secondary code shows the primary location field again and
                    // restores the remembered secondary address and employer.
                    oDCPrimaryLocSLE.Show();
                    oDCSecondaryHWSLE.CurrentText = cREHW;
                    oDCEmployerSLE.CurrentText = cREmployer;
                    oDCEmpAddr1SLE.CurrentText = cRSecAddr1;
                    oDCEmpAddr2SLE.CurrentText = cRSecAddr2;
                    oDCEmpCitySLE.CurrentText = cRSecCity;
                    oDCEmpStateSLE.CurrentText = cRSecState;
                    oDCEmpZipSLE.CurrentText = cRSecZip;
                    cRSecondaryLoc = Core.Space(10);
                }
            }
            else if (ControlName(oControl) == SymbolTable._secondaryhwsle)
            {
                // When the secondary kind is exactly "Home", the month/day controls and labels on
                // TabMas2 are shown. Each day field stays disabled while its month field is empty.
                if (__Usual.__InexactEquals(oDCSecondaryHWSLE.CurrentText, "Home"))
                {
                    SendTab("TabMas2", "Month1SLE", "Show");
                    SendTab("TabMas2", "Day1SLE", "Show");
                    if (RT.Empty(GetTab("TabMas2", "Month1SLE", "CurrentText")))
                    {
                        SendTab("TabMas2", "Day1SLE", "Disable");
                    }
                    SendTab("TabMas2", "Month2SLE", "Show");
                    SendTab("TabMas2", "Day2SLE", "Show");
                    if (RT.Empty(GetTab("TabMas2", "Month2SLE", "CurrentText")))
                    {
                        SendTab("TabMas2", "Day2SLE", "Disable");
                    }
                    SendTab("TabMas2", "SeasonFx", "Show");
                    SendTab("TabMas2", "FromFx", "Show");
                    SendTab("TabMas2", "ToFx", "Show");
                }
                else
                {
                    // Any other secondary kind hides all of the TabMas2 month, day and label
                    // controls.
                    SendTab("TabMas2", "SeasonFx", "Show");
                    SendTab("TabMas2", "Month1SLE", "Hide");
                    SendTab("TabMas2", "Day1SLE", "Hide");
                    SendTab("TabMas2", "Month2SLE", "Hide");
                    SendTab("TabMas2", "Day2SLE", "Hide");
                    SendTab("TabMas2", "SeasonFx", "Hide");
                    SendTab("TabMas2", "FromFx", "Hide");
                    SendTab("TabMas2", "ToFx", "Hide");
                }
                // Caption rule as for the primary group, for example "Home" gives "Secondary
                // (Home)".
                if (!RT.Empty(oDCSecondaryHWSLE.CurrentText))
                {
                    oDCSecondaryGB.Caption = "Secondary (" + oDCSecondaryHWSLE.CurrentText + ")";
                }
                else
                {
                    oDCSecondaryGB.Caption = "Secondary Address";
                }
            }
            else if (ControlName(oControl) == SymbolTable._cellsle)
            {
                // The text button on TabMas2 is hidden when there is no cell number. It is shown
                // only when a cell number exists and TabMas2's carrier field is filled. A cell
                // number without a carrier leaves the button as it was.
                if (RT.Empty(oDCCellSLE.CurrentText))
                {
                    SendTab("TabMas2", "PBText", "Hide");
                }
                else if (!RT.Empty(GetTab("TabMas2", "CarrierSLE", "CurrentText")))
                {
                    // text service has been enabled
                    SendTab("TabMas2", "PBText", "Show");
                }
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] aArgs)
    {
        __Usual oEditFocusChangeEvent = Arg(aArgs, 0);
        Control oControl = null;
        // lChanged decides whether the zip's county and district values replace the current ones.
        // cMsg collects the confirmation text.
        bool lChanged = false;
        string cMsg = "";
        uint nRecNo;
        if (!RT.IsNil(oEditFocusChangeEvent))
        {
            oControl = (Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        }
        base.EditFocusChange(oEditFocusChangeEvent);
        // Everything below runs only when a control loses focus. Gaining focus does nothing beyond
        // the base handler.
        if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            // Leaving the account, first name, last name or prefix field rebuilds the parent
            // window's caption. For example, TemAccNo 123 is formatted by Str2 to width 7, trimmed
            // to "123", and followed by four spaces and the trimmed prefix, first and last names,
            // each separated by one space.
            if ((__Symbol)oControl.NameSym == SymbolTable._accsle || (__Symbol)oControl.NameSym == SymbolTable._fnamesle || (__Symbol)oControl.NameSym == SymbolTable._lnamesle || (__Symbol)oControl.NameSym == SymbolTable._prefixsle)
            {
                object oParent = __Usual.ToObject(ParentWD);
                RT.IVarPut(oParent, "TemAccNo", oDCAccSLE.Buffer);
                RT.IVarPut(oParent, "Caption", RT.IVarGet(oParent, "CapFixed") + Core.AllTrim(RT.Str2((__Float)RT.IVarGet(oParent, "TemAccNo"), 7))
                    + Core.Space(4) + Core.RTrim((string)oDCPrefixSLE.Buffer) + Core.Space(1) + Core.RTrim((string)oDCFNameSLE.Buffer) + Core.Space(1) + Core.RTrim((string)oDCLNameSLE.Buffer));
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._relatedsle || (__Symbol)oControl.NameSym == SymbolTable._rnamesle)
            {
                // The related field is read as a record number, and Val of non-numeric text gives
                // 0, which skips the copy. Copying happens only when every primary address field
                // is empty or the parent's EditMode is 0, so an address already typed in another
                // mode is not overwritten.
                nRecNo = (uint)RT.Val((string)oDCRelatedSLE.CurrentText);
                if (nRecNo > 0 && (RT.Empty(oDCAddr1SLE.CurrentText + oDCAddr2SLE.CurrentText + oDCCitySLE.CurrentText + oDCStateSLE.CurrentText + oDCZipSLE.CurrentText) || __Usual.__InexactEquals(RT.IVarGet(oParentWD, "EditMode"), 0)))
                {
                    // The master file is re-sought by its FILE order only when its current
                    // record's number differs, so a repeated focus change does not seek again.
                    if (__Usual.__InexactNotEquals(MasterField(SymbolTable._fano), nRecNo))
                    {
                        AppFns.GLOoIVMASTER.SetOrder("FILE");
                        AppFns.GLOoIVMASTER.Seek(nRecNo, false, false);
                    }
                    // The last name is copied only into an empty field, but the address lines,
                    // city, state and zip are always replaced by the related record's values.
                    if (RT.Empty(oDCLNameSLE.Buffer))
                    {
                        oDCLNameSLE.Buffer = Core.RTrim((string)MasterField(SymbolTable._flast));
                    }
                    oDCAddr1SLE.Buffer = Core.RTrim((string)MasterField(SymbolTable._faddr1));
                    oDCAddr2SLE.Buffer = Core.RTrim((string)MasterField(SymbolTable._faddr2));
                    oDCCitySLE.Buffer = Core.RTrim((string)MasterField(SymbolTable._fcity));
                    oDCStateSLE.Buffer = Core.RTrim((string)MasterField(SymbolTable._fstate));
                    oDCZipSLE.Buffer = Core.RTrim((string)MasterField(SymbolTable._fzip));
                    // The master's home/work value passes through AppFns.xHomeWorkMail before it
                    // goes into the control.
                    oDCPrimaryHWSLE.Buffer = AppFns.xHomeWorkMail((string)MasterField(SymbolTable._fahw));
                    // The related record's county goes both into TabMas2's county field and into
                    // the parent's CountyCode, which the zip handler below compares against.
                    PutTab("TabMas2", "CountySLE", "Buffer", Core.RTrim((string)MasterField(SymbolTable._fcounty)));
                    RT.IVarPut(oParentWD, "CountyCode", MasterField(SymbolTable._fcounty));
                    // TabMas3's municipality, ward, precinct, tract and block fields are filled
                    // from the same master record.
                    PutTab("TabMas3", "MunTwpSLE", "Buffer", Core.RTrim((string)MasterField(SymbolTable._fmuntwp)));
                    PutTab("TabMas3", "WardSLE", "Buffer", Core.RTrim((string)MasterField(SymbolTable._fward)));
                    PutTab("TabMas3", "PrecinctSLE", "Buffer", Core.RTrim((string)MasterField(SymbolTable._fpct)));
                    PutTab("TabMas3", "TractSLE", "Buffer", Core.RTrim((string)MasterField(SymbolTable._ftract)));
                    PutTab("TabMas3", "BlockSLE", "Buffer", Core.RTrim((string)MasterField(SymbolTable._fblock)));
                    // NtoC gives a two-wide number (three for the house), for example 7 gives
                    // " 7", which AllTrim reduces to "7".
                    PutTab("TabMas2", "CongSLE", "Buffer", Core.AllTrim(AppFns.NtoC((__Float)MasterField(SymbolTable._fcong), 2, 0)));
                    PutTab("TabMas2", "SenateSLE", "Buffer", Core.AllTrim(AppFns.NtoC((__Float)MasterField(SymbolTable._fsenate), 2, 0)));
                    PutTab("TabMas2", "HouseSLE", "Buffer", Core.AllTrim(AppFns.NtoC((__Float)MasterField(SymbolTable._fhouse), 3, 0)));
                }
                // Records the related text as it stood when focus left the field, whether or not
                // anything was copied.
                cRelated = (string)oDCRelatedSLE.CurrentText;
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._greetingsle)
            {
                // An empty greeting unticks and disables TabMas2's greeting checkbox. Any greeting
                // text re-enables the checkbox but leaves its state unchanged.
                if (RT.Empty(oDCGreetingSLE.CurrentText))
                {
                    PutTab("TabMas2", "GreetingCBX", "Checked", false);
                    SendTab("TabMas2", "GreetingCBX", "Disable");
                }
                else
                {
                    SendTab("TabMas2", "GreetingCBX", "Enable");
                }
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._spousesle)
            {
                // Applies the same rule to the spouse field and TabMas2's spouse checkbox.
                if (RT.Empty(oDCSpouseSLE.CurrentText))
                {
                    PutTab("TabMas2", "SpouseCBX", "Checked", false);
                    SendTab("TabMas2", "SpouseCBX", "Disable");
                }
                else
                {
                    SendTab("TabMas2", "SpouseCBX", "Enable");
                }
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._zipsle)
            {
                // The zip handler acts only when NewZipData reports fresh data for the entered
                // zip. City and state are refreshed from it in every such case.
                if ((bool)oDCZipSLE.NewZipData())
                {
                    // A county that differs from the parent's CountyCode is taken over by default.
                    // The user is asked only when the parent has CountyWarn set and EditMode is 1;
                    // otherwise the change happens without a prompt.
                    if (__Usual.__InexactNotEquals(oDCZipSLE.County, RT.IVarGet(oParentWD, "CountyCode")))
                    {
                        lChanged = true;
                        if (__Usual.__InexactEquals(RT.IVarGet(oParentWD, "CountyWarn"), true) && __Usual.__InexactEquals(RT.IVarGet(oParentWD, "EditMode"), 1))
                        {
                            // The message names the old and new counties through SayCounty. Each
                            // name gets its state in parentheses when that state differs from
                            // GLOcBRNSTATE.
                            cMsg += "The default county will be changed from " + AppFns.SayCounty(RT.IVarGet(oParentWD, "CountyCode"), oDCStateSLE.CurrentText, 0);
                            if (__Usual.__InexactNotEquals(oDCStateSLE.CurrentText, AppFns.GLOcBRNSTATE))
                            {
                                cMsg = (string)(cMsg + " (" + oDCStateSLE.CurrentText + ")");
                            }
                            cMsg += " to " + AppFns.SayCounty(oDCZipSLE.County, oDCZipSLE.State, 0);
                            if (__Usual.__InexactNotEquals(oDCZipSLE.State, AppFns.GLOcBRNSTATE))
                            {
                                cMsg = (string)(cMsg + " (" + oDCZipSLE.State + ")");
                            }
                            cMsg += ".\r\n\r\nChange the county?\r\n\r\n(If you answer YES, you'll also change the default legislative district info.)";
                            // A "no" answer clears lChanged, so the county and district fields
                            // keep their current values while city and state are still updated.
                            lChanged = AppFns.YesNoBox(cMsg, "County Warning");
                        }
                    }
                    if (lChanged)
                    {
                        // Accepting the change flags CountyChanged on the parent, stores the new
                        // county code, and copies the zip's county and congressional, senate and
                        // house districts into TabMas2.
                        RT.IVarPut(oParentWD, "CountyChanged", true);
                        RT.IVarPut(oParentWD, "CountyCode", oDCZipSLE.County);
                        PutTab("TabMas2", "CountySLE", "Buffer", oDCZipSLE.County);
                        // After CountySLE changes, TabMas2's CountyDSLE text is copied into its
                        // FxCounty label, trimmed.
                        PutTab("TabMas2", "FxCounty", "CurrentText", Core.RTrim((string)GetTab("TabMas2", "CountyDSLE", "CurrentText")));
                        PutTab("TabMas2", "CongSLE", "Buffer", Core.LTrim(AppFns.NtoC((__Float)oDCZipSLE.Cong, 2, 0)));
                        PutTab("TabMas2", "SenateSLE", "Buffer", Core.LTrim(AppFns.NtoC((__Float)oDCZipSLE.Senate, 2, 0)));
                        PutTab("TabMas2", "HouseSLE", "Buffer", Core.LTrim(AppFns.NtoC((__Float)oDCZipSLE.House, 2, 0)));
                    }
                    oDCCitySLE.Buffer = oDCZipSLE.City;
                    oDCStateSLE.Buffer = oDCZipSLE.State;
                }
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._empzipsle)
            {
                // For the secondary zip, city and state are always refreshed, but the county is
                // set only when TabMas2's county field is still empty, so the primary zip's county
                // takes precedence.
                if ((bool)oDCEmpZipSLE.NewZipData())
                {
                    oDCEmpCitySLE.Buffer = oDCEmpZipSLE.City;
                    oDCEmpStateSLE.Buffer = oDCEmpZipSLE.State;
                    if (RT.Empty(GetTab("TabMas2", "CountySLE", "Buffer")))
                    {
                        PutTab("TabMas2", "CountySLE", "Buffer", oDCEmpZipSLE.County);
                        RT.IVarPut(oParentWD, "CountyCode", oDCEmpZipSLE.County);
                    }
                }
            }
            // Leaving any name, spouse or greeting field also asks the parent window to rebuild
            // the full name. This runs after the branch above, so for prefix, first and last name
            // both the caption and the full name are rebuilt.
            if ((__Symbol)oControl.NameSym == SymbolTable._fnamesle || (__Symbol)oControl.NameSym == SymbolTable._lnamesle ||
                (__Symbol)oControl.NameSym == SymbolTable._mnamesle || (__Symbol)oControl.NameSym == SymbolTable._prefixsle ||
                (__Symbol)oControl.NameSym == SymbolTable._suffixsle || (__Symbol)oControl.NameSym == SymbolTable._spousesle ||
                (__Symbol)oControl.NameSym == SymbolTable._greetingsle)
            {
                RT.Send(new __Usual(oParentWD), "MakeFullName");
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableEmails(params __Usual[] aArgs)
    {
        // nParact 0 opts email out; any other value opts back in.
        __Usual nParact = Arg(aArgs, 0);
        string cToolTip = "";
        if (__Usual.__InexactEquals(nParact, 0))
        {
            // The opt-out stamp is made only once while cEmailOE is empty: today's DToS date (8
            // characters), 2 spaces, then address 1. If the text from position 11 on is empty
            // because address 1 was blank, the stamp uses address 2 instead.
            if (RT.Empty(cEmailOE))
            {
                cEmailOE = (string)(RT.DToS(RT.Today()) + Core.Space(2) + oDCEMail1SLE.Buffer);
                if (RT.Empty(Core.SubStr2(cEmailOE, 11)))
                {
                    cEmailOE = (string)(RT.DToS(RT.Today()) + Core.Space(2) + oDCEMail2SLE.Buffer);
                }
            }
            // Only non-empty addresses overwrite the saved ones, so opting out twice does not wipe
            // the saved values with blanks.
            if (!RT.Empty(oDCEMail1SLE.Buffer))
            {
                cEmail1 = (string)oDCEMail1SLE.Buffer;
            }
            if (!RT.Empty(oDCEMail2SLE.Buffer))
            {
                cEmail2 = (string)oDCEMail2SLE.Buffer;
            }
            oDCEMail1SLE.Buffer = Core.Space(0);
            oDCEMail2SLE.Buffer = Core.Space(0);
            oDCEMail1SLE.Disable();
            oDCEMail2SLE.Disable();
            // The tooltip reads as the trimmed address from position 11, " OPTED OUT on ", then
            // the first 8 characters turned back into a date and shown in the local date format.
            cToolTip = Core.AllTrim(Core.SubStr2(cEmailOE, 11)) + " OPTED OUT on " + RT.DToC(RT.SToD(Core.SubStr3(cEmailOE, 1, 8)));
            oDCEMailGB.ToolTipText = cToolTip;
            oDCEMailGB.Caption = "Email addresses (opted out)";
        }
        else
        {
            // Opting back in refills an address field only when the field is empty and a saved
            // address exists, so text typed meanwhile is kept.
            cToolTip = "Enter the Email address";
            oDCEMail1SLE.Enable();
            oDCEMail2SLE.Enable();
            if (RT.Empty(oDCEMail1SLE.Buffer) && !RT.Empty(cEmail1))
            {
                oDCEMail1SLE.Buffer = cEmail1;
            }
            if (RT.Empty(oDCEMail2SLE.Buffer) && !RT.Empty(cEmail2))
            {
                oDCEMail2SLE.Buffer = cEmail2;
            }
            oDCEMailGB.Caption = "Email address";
        }
        // The same tooltip is set on both address fields in either branch.
        oDCEMail1SLE.ToolTipText = cToolTip;
        oDCEMail2SLE.ToolTipText = cToolTip;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisablePhones(params __Usual[] aArgs)
    {
        __Usual nParact = Arg(aArgs, 0);
        // nParact 0 disables every phone description, number and extension field plus fax and
        // cell. Any other value enables them all.
        if (__Usual.__InexactEquals(nParact, 0))
        {
            oDCPh1DescSLE.Disable();
            oDCPh2DescSLE.Disable();
            oDCPh3DescSLE.Disable();
            oDCPhone1SLE.Disable();
            oDCPhone2SLE.Disable();
            oDCPhone3SLE.Disable();
            oDCFaxSLE.Disable();
            oDCCellSLE.Disable();
            oDCPh1ExtSLE.Disable();
            oDCPh2ExtSLE.Disable();
            oDCPh3ExtSLE.Disable();
        }
        else
        {
            oDCPh1DescSLE.Enable();
            oDCPh2DescSLE.Enable();
            oDCPh3DescSLE.Enable();
            oDCPhone1SLE.Enable();
            oDCPhone2SLE.Enable();
            oDCPhone3SLE.Enable();
            oDCFaxSLE.Enable();
            oDCCellSLE.Enable();
            oDCPh1ExtSLE.Enable();
            oDCPh2ExtSLE.Enable();
            oDCPh3ExtSLE.Enable();
            // On enabling, this page's own text button follows the cell rule used in EditChange.
            // It is hidden with no cell number and shown only when TabMas2's carrier field is
            // filled.
            if (RT.Empty(oDCCellSLE.CurrentText))
            {
                oCCPBText.Hide();
            }
            else if (!RT.Empty(GetTab("TabMas2", "CarrierSLE", "CurrentText")))
            {
                oCCPBText.Show();
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cDesc", "cPhone" })]
    public virtual __Usual FindAPhone(params __Usual[] aArgs)
    {
        __Usual cDesc = Arg(aArgs, 0);
        __Usual cPhone = Arg(aArgs, 1);
        // An empty phone number is ignored. Otherwise the number goes into the first slot, tried
        // in the order phone 2, phone 3, fax, phone 1, that is either empty or already has the
        // same description.
        if (!RT.Empty(cPhone))
        {
            // For example, with phone 2 holding a "Work" number and phone 3 empty, a "Home" number
            // lands in phone 3. A second "Work" number replaces the one in phone 2.
            if (RT.Empty(oDCPhone2SLE.Buffer) || __Usual.__InexactEquals(oDCPh2DescSLE.Buffer, cDesc))
            {
                oDCPhone2SLE.Buffer = cPhone;
                oDCPh2DescSLE.Buffer = cDesc;
            }
            else if (RT.Empty(oDCPhone3SLE.Buffer) || __Usual.__InexactEquals(oDCPh3DescSLE.Buffer, cDesc))
            {
                oDCPhone3SLE.Buffer = cPhone;
                oDCPh3DescSLE.Buffer = cDesc;
            }
            else if (RT.Empty(oDCFaxSLE.Buffer) || Core.Upper((string)cDesc) == "FAX")
            {
                oDCFaxSLE.Buffer = cPhone;
            }
            else if (RT.Empty(oDCPhone1SLE.Buffer) || __Usual.__InexactEquals(oDCPh1DescSLE.Buffer, cDesc))
            {
                oDCPhone1SLE.Buffer = cPhone;
                oDCPh1DescSLE.Buffer = cDesc;
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSwitch(params __Usual[] aArgs)
    {
        // Swaps the primary and secondary address groups. The secondary values are saved first
        // because the primary values overwrite them.
        string cCon1, cCon2, cCon3, cCon4, cCon5, cCon6, cCon7;
        cCon1 = (string)oDCSecondaryHWSLE.CurrentText;
        cCon2 = (string)oDCSecondaryLocSLE.CurrentText;
        cCon3 = (string)oDCEmpAddr1SLE.CurrentText;
        cCon4 = (string)oDCEmpAddr2SLE.CurrentText;
        cCon5 = (string)oDCEmpCitySLE.CurrentText;
        cCon6 = (string)oDCEmpStateSLE.CurrentText;
        cCon7 = (string)oDCEmpZipSLE.CurrentText;

        // The secondary home/work value receives only the first character of the primary text, for
        // example "Work" gives "W".
        oDCSecondaryHWSLE.Value = Core.SubStr3((string)oDCPrimaryHWSLE.CurrentText, 1, 1);
        oDCSecondaryLocSLE.Buffer = oDCPrimaryLocSLE.CurrentText;
        oDCEmpAddr1SLE.Buffer = oDCAddr1SLE.CurrentText;
        oDCEmpAddr2SLE.Buffer = oDCAddr2SLE.CurrentText;
        oDCEmpCitySLE.Buffer = oDCCitySLE.CurrentText;
        oDCEmpStateSLE.Buffer = oDCStateSLE.CurrentText;
        oDCEmpZipSLE.Buffer = oDCZipSLE.CurrentText;
        oDCPrimaryHWSLE.Buffer = cCon1;
        oDCPrimaryLocSLE.Buffer = cCon2;
        oDCAddr1SLE.Buffer = cCon3;
        oDCAddr2SLE.Buffer = cCon4;
        oDCCitySLE.Buffer = cCon5;
        oDCStateSLE.Buffer = cCon6;
        oDCZipSLE.CurrentText = cCon7;

        // After the swap, county and district data are refreshed from the new primary zip when a
        // zip exists and either the new primary kind starts with "H" or the new secondary buffer
        // is not "H".
        if ((Core.SubStr3(cCon1, 1, 1) == "H" || __Usual.__InexactNotEquals(oDCSecondaryHWSLE.Buffer, "H")) && !RT.Empty(cCon7))
        {
            __Array aArray;
            // The zip is passed through XFixZip with its state before AZipFind. An empty result
            // leaves TabMas2 and CountyCode unchanged.
            aArray = AppFns.AZipFind(AppFns.XFixZip(cCon7, cCon6));
            if (!RT.Empty(aArray))
            {
                // Element 2 of the result is used as the county code for both TabMas2 and the
                // parent. Elements 4, 5 and 6 fill the congressional, senate and house fields.
                PutTab("TabMas2", "CountySLE", "Buffer", aArray[2]);
                RT.IVarPut(oParentWD, "CountyCode", aArray[2]);
                PutTab("TabMas2", "CongSLE", "Buffer", Core.LTrim(AppFns.NtoC((__Float)aArray[4], 2, 0)));
                PutTab("TabMas2", "SenateSLE", "Buffer", Core.LTrim(AppFns.NtoC((__Float)aArray[5], 2, 0)));
                PutTab("TabMas2", "HouseSLE", "Buffer", Core.LTrim(AppFns.NtoC((__Float)aArray[6], 2, 0)));
            }
        }
        return true;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] aArgs)
    {
        // Links each code control to its description control and each zip control to its state
        // control. The occupation, location and zip handlers above read these links.
        oDCOccuSLE.DescControl = new __Usual(oDCOccuDSLE);
        oDCRelatedSLE.DescCtrl = new __Usual(oDCRNameSLE);
        // The related-person lookup is given a ClientNo of 0.
        oDCRelatedSLE.ClientNo = 0;
        oDCZipSLE.StateSLE = new __Usual(oDCStateSLE);
        oDCEmpZipSLE.StateSLE = new __Usual(oDCEmpStateSLE);
        oDCPrimaryLocSLE.DescControl = new __Usual(oDCPrimaryLocDSLE);
        oDCSecondaryLocSLE.DescControl = new __Usual(oDCSecondaryLocDSLE);
        // Every entry control gets the parent's FxHelp fixed text as its help target, so the help
        // lines set below are shown in one shared place.
        oDCPrefixSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCFNameSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCMNameSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCLNameSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCSuffixSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCGreetingSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPrimaryHWSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        // When the global location setting is off, both location codes are blanked and hidden, so
        // the location branches in EditChange never see text. When it is on, the tooltips use the
        // configured location label.
        if (!AppFns.GLOlLOCATION)
        {
            oDCPrimaryLocSLE.Buffer = Core.Space(0);
            oDCSecondaryLocSLE.Buffer = Core.Space(0);
            oDCPrimaryLocSLE.Hide();
            oDCSecondaryLocSLE.Hide();
        }
        else
        {
            oDCPrimaryLocSLE.ToolTipText = "Enter the " + AppFns.GLOcLOCLABEL + " code.  Hit <F3> to SEARCH or <Tab> to enter the description.";
            oDCPrimaryLocDSLE.ToolTipText = "Enter the " + AppFns.GLOcLOCLABEL + " description.  Hit <F3> to SEARCH or <Shift><Tab> to enter the code.";
            oDCSecondaryLocSLE.ToolTipText = "Enter the " + AppFns.GLOcLOCLABEL + " code.  Hit <F3> to SEARCH or <Tab> to enter the description.";
            oDCSecondaryLocDSLE.ToolTipText = "Enter the " + AppFns.GLOcLOCLABEL + " description.  Hit <F3> to SEARCH or <Shift><Tab> to enter the code.";
        }
        oDCPrimaryLocSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPrimaryLocDSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCAddr1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCAddr2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCZipSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCCitySLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCStateSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPh1DescSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPhone1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPh1ExtSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPh2DescSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPhone2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPh2ExtSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPh3DescSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPhone3SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPh3ExtSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCFaxSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCCellSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCSecondaryHWSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCSecondaryLocSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCSecondaryLocDSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEmpAddr2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEmpAddr1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEmpZipSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEmpCitySLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEmpStateSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCOccuSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCOccuDSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEmployerSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCPositionSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCRNameSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCRelatedSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCSpouseSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCNixie1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCNixie2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCNoMailSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEMail1SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        oDCEMail2SLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
        // Help messages for individual fields. The counts in parentheses describe field widths
        // shown to the user and are not enforced here.
        oDCFNameSLE.ParentMs = "Enter the FIRST NAME.";
        oDCMNameSLE.ParentMs = "Enter the MIDDLE NAME.";
        oDCLNameSLE.ParentMs = "Enter the person's LAST NAME";
        oDCGreetingSLE.ParentMs = "Enter the GREETING (25 spaces).  This will default to PREFIX+LAST NAME or, if no prefix, FIRST NAME.";
        oDCAddr1SLE.ParentMs = "Enter the first line of the primary address (34 spaces).";
        oDCAddr2SLE.ParentMs = "Enter the second line of the primary address (34 spaces).";
        oDCCitySLE.ParentMs = "Enter the city.  (If you enter the zip code first, it will default to a city.)";
        oDCPh1DescSLE.ParentMs = "Enter the phone description (15 spaces).";
        oDCPhone1SLE.ParentMs = "Enter the phone number, starting with the area code.";
        oDCPh1ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
        oDCPh2DescSLE.ParentMs = "Enter the phone description (15 spaces).";
        oDCPhone2SLE.ParentMs = "Enter the phone number, starting with the area code.";
        oDCPh2ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
        oDCPh3DescSLE.ParentMs = "Enter the phone description (15 spaces).";
        oDCPhone3SLE.ParentMs = "Enter the phone number, starting with the area code.";
        oDCPh3ExtSLE.ParentMs = "Enter the phone extension (6 spaces).";
        oDCFaxSLE.ParentMs = "Enter the phone number, starting with the area code.";
        oDCEmpAddr1SLE.ParentMs = "Enter the first line of the secondary address (34 spaces).";
        oDCEmpAddr2SLE.ParentMs = "Enter the second line of the secondary address (34 spaces).";
        oDCEmpCitySLE.ParentMs = "Enter the city (18 spaces).";
        oDCOccuSLE.ParentMs = "Enter the occupation code.  Hit <F3> to search.";
        oDCOccuDSLE.ParentMs = "Enter the occupation.  You can hit <F3> to search for codes or enter your own occupation.  This will appear as the OCCUPATION on your FEC or state disclosure report.";
        // The occupation description is editable, which allows free text as well as coded entries.
        oDCOccuDSLE.Editable = true;
        oDCEmployerSLE.ParentMs = "Enter the employer name.  (40 spaces)  This will appear as the EMPLOYER your FEC or state disclosure report.";
        oDCPositionSLE.ParentMs = "Enter the title or position that goes with the work address.  (50 spaces).";
        oDCSpouseSLE.ParentMs = "Enter the spouse's name (19 spaces).";
        // Seeds the remembered values read by the handlers above: the related text, no-email flag,
        // saved addresses and opt-out stamp, and the saved Nixie and NoMail values, all starting
        // empty.
        cRelated = (string)oDCRelatedSLE.CurrentText;
        NoEmail = false;
        Email1 = Core.Space(0);
        Email2 = Core.Space(0);
        EmailOE = Core.Space(0);
        cRNixie1 = Core.Space(0);
        cRNixie2 = Core.Space(0);
        cRNoMail = Core.Space(0);
        return __Usual._NIL;
    }

    /// <summary>
    /// Each …SLE, …CBX, …GB and Fx property wraps a control in a __Usual, so it can be read by name
    /// late-bound, the same way TabControl reads controls on sibling pages.
    /// </summary>
    public virtual __Usual AccSLE { get { return new __Usual(oDCAccSLE); } }
    public virtual __Usual Addr1SLE { get { return new __Usual(oDCAddr1SLE); } }
    public virtual __Usual Addr2SLE { get { return new __Usual(oDCAddr2SLE); } }
    public virtual __Usual CellSLE { get { return new __Usual(oDCCellSLE); } }
    public virtual __Usual CitySLE { get { return new __Usual(oDCCitySLE); } }
    /// <summary>
    /// Email1, Email2 and EmailOE expose the saved addresses and opt-out stamp that
    /// EnableDisableEmails reads and writes.
    /// </summary>
    public virtual __Usual Email1
    {
        get { return cEmail1; }
        set { cEmail1 = (string)value; }
    }
    public virtual __Usual EMail1SLE { get { return new __Usual(oDCEMail1SLE); } }
    public virtual __Usual Email2
    {
        get { return cEmail2; }
        set { cEmail2 = (string)value; }
    }
    public virtual __Usual EMail2SLE { get { return new __Usual(oDCEMail2SLE); } }
    public virtual __Usual EmailOE
    {
        get { return cEmailOE; }
        set { cEmailOE = (string)value; }
    }
    public virtual __Usual EmpAddr1SLE { get { return new __Usual(oDCEmpAddr1SLE); } }
    public virtual __Usual EmpAddr2SLE { get { return new __Usual(oDCEmpAddr2SLE); } }
    public virtual __Usual EmpCitySLE { get { return new __Usual(oDCEmpCitySLE); } }
    public virtual __Usual EmployerSLE { get { return new __Usual(oDCEmployerSLE); } }
    public virtual __Usual EmpStateSLE { get { return new __Usual(oDCEmpStateSLE); } }
    public virtual __Usual EmpZipSLE { get { return new __Usual(oDCEmpZipSLE); } }
    public virtual __Usual FaxSLE { get { return new __Usual(oDCFaxSLE); } }
    public virtual __Usual FNameSLE { get { return new __Usual(oDCFNameSLE); } }
    public virtual __Usual FxCounty { get { return new __Usual(oDCFxCounty); } }
    public virtual __Usual GreetingSLE { get { return new __Usual(oDCGreetingSLE); } }
    public virtual __Usual LNameSLE { get { return new __Usual(oDCLNameSLE); } }
    public virtual __Usual MNameSLE { get { return new __Usual(oDCMNameSLE); } }
    public virtual __Usual Nixie1CBX { get { return new __Usual(oDCNixie1CBX); } }
    public virtual __Usual Nixie1SLE { get { return new __Usual(oDCNixie1SLE); } }
    public virtual __Usual Nixie2CBX { get { return new __Usual(oDCNixie2CBX); } }
    public virtual __Usual Nixie2SLE { get { return new __Usual(oDCNixie2SLE); } }
    public virtual __Usual NoCallsCBX { get { return new __Usual(oDCNoCallsCBX); } }
    /// <summary>
    /// Exposes lNoEmail; the setter casts its value to bool.
    /// </summary>
    public virtual __Usual NoEmail
    {
        get { return lNoEmail; }
        set { lNoEmail = (bool)value; }
    }
    public virtual __Usual NoEmailCBX { get { return new __Usual(oDCNoEmailCBX); } }
    public virtual __Usual NoMailCBX { get { return new __Usual(oDCNoMailCBX); } }
    public virtual __Usual NoMailSLE { get { return new __Usual(oDCNoMailSLE); } }
    public virtual __Usual OccCodeCBX { get { return new __Usual(oDCOccCodeCBX); } }
    public virtual __Usual OccuDSLE { get { return new __Usual(oDCOccuDSLE); } }
    public virtual __Usual OccupationSLE { get { return new __Usual(oDCOccupationSLE); } }
    public virtual __Usual OccuSLE { get { return new __Usual(oDCOccuSLE); } }
    public virtual __Usual Ph1DescSLE { get { return new __Usual(oDCPh1DescSLE); } }
    public virtual __Usual Ph1ExtSLE { get { return new __Usual(oDCPh1ExtSLE); } }
    public virtual __Usual Ph2DescSLE { get { return new __Usual(oDCPh2DescSLE); } }
    public virtual __Usual Ph2ExtSLE { get { return new __Usual(oDCPh2ExtSLE); } }
    public virtual __Usual Ph3DescSLE { get { return new __Usual(oDCPh3DescSLE); } }
    public virtual __Usual Ph3ExtSLE { get { return new __Usual(oDCPh3ExtSLE); } }
    public virtual __Usual Phone1SLE { get { return new __Usual(oDCPhone1SLE); } }
    public virtual __Usual Phone2SLE { get { return new __Usual(oDCPhone2SLE); } }
    public virtual __Usual Phone3SLE { get { return new __Usual(oDCPhone3SLE); } }
    public virtual __Usual PositionSLE { get { return new __Usual(oDCPositionSLE); } }
    public virtual __Usual PrefixSLE { get { return new __Usual(oDCPrefixSLE); } }
    public virtual __Usual PrimaryGB { get { return new __Usual(oDCPrimaryGB); } }
    public virtual __Usual PrimaryHWSLE { get { return new __Usual(oDCPrimaryHWSLE); } }
    /// <summary>
    /// PrimaryLoc and SecondaryLoc read and write the padded location codes that EditChange
    /// compares against, so a caller can mark a code as already applied.
    /// </summary>
    public virtual __Usual PrimaryLoc
    {
        get { return cRPrimaryLoc; }
        set { cRPrimaryLoc = (string)value; }
    }
    public virtual __Usual PrimaryLocDSLE { get { return new __Usual(oDCPrimaryLocDSLE); } }
    public virtual __Usual PrimaryLocSLE { get { return new __Usual(oDCPrimaryLocSLE); } }
    /// <summary>
    /// The R… properties are write-only. They load the remembered address, employer, Nixie and
    /// NoMail values that EditChange and ButtonClick restore later.
    /// </summary>
    public virtual __Usual RAddr1 { set { cRAddr1 = (string)value; } }
    public virtual __Usual RAddr2 { set { cRAddr2 = (string)value; } }
    public virtual __Usual RAHW { set { cRAHW = (string)value; } }
    public virtual __Usual RCity { set { cRCity = (string)value; } }
    public virtual __Usual REHW { set { cREHW = (string)value; } }
    public virtual __Usual RelatedSLE { get { return new __Usual(oDCRelatedSLE); } }
    /// <summary>
    /// REmployer can also be read; while it is empty, choosing a location fills the employer field
    /// from the location description.
    /// </summary>
    public virtual __Usual REmployer
    {
        get { return cREmployer; }
        set { cREmployer = (string)value; }
    }
    public virtual __Usual RNixie1 { set { cRNixie1 = (string)value; } }
    public virtual __Usual RNixie2 { set { cRNixie2 = (string)value; } }
    public virtual __Usual RNoMail { set { cRNoMail = (string)value; } }
    public virtual __Usual RSecAddr1 { set { cRSecAddr1 = (string)value; } }
    public virtual __Usual RSecAddr2 { set { cRSecAddr2 = (string)value; } }
    public virtual __Usual RSecCity { set { cRSecCity = (string)value; } }
    public virtual __Usual RSecState { set { cRSecState = (string)value; } }
    public virtual __Usual RSecZip { set { cRSecZip = (string)value; } }
    public virtual __Usual RState { set { cRState = (string)value; } }
    public virtual __Usual RZip { set { cRZip = (string)value; } }
    public virtual __Usual SecondaryGB { get { return new __Usual(oDCSecondaryGB); } }
    public virtual __Usual SecondaryHWSLE { get { return new __Usual(oDCSecondaryHWSLE); } }
    public virtual __Usual SecondaryLoc
    {
        get { return cRSecondaryLoc; }
        set { cRSecondaryLoc = (string)value; }
    }
    public virtual __Usual SecondaryLocDSLE { get { return new __Usual(oDCSecondaryLocDSLE); } }
    public virtual __Usual SecondaryLocSLE { get { return new __Usual(oDCSecondaryLocSLE); } }
    public virtual __Usual SpouseSLE { get { return new __Usual(oDCSpouseSLE); } }
    public virtual __Usual StateSLE { get { return new __Usual(oDCStateSLE); } }
    public virtual __Usual SuffixSLE { get { return new __Usual(oDCSuffixSLE); } }
    public virtual __Usual ZipSLE { get { return new __Usual(oDCZipSLE); } }
}
