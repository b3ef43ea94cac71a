/*
 * Keeps a search tab's criteria controls in step with a keyed text string that stores them.
 * SaveParams walks the controls in a fixed order and passes each value with a four-letter key
 * through SaveGLER or SaveVars, threading one accumulator string through every call. FillParams
 * splits such a string into lines and routes each line by its key back into the matching control,
 * so the two methods must agree on the keys. EditFocusChange and EnableDisableControls manage
 * which controls are shown and enabled, and the latter also reads two date boxes on the parent
 * window's TabExp1 tab. XValidFields sets the parent's sExp to 1 when any criterion is filled in,
 * and the wrapper properties at the end let late-bound code reach each control by name.
 */
using System;
using XSharp;
using VO;

public partial class TabExp2 : XSearchTab
{
    /// <summary>
    /// Date boxes stored under the keys LDAT and FDAT; SaveParams writes them with DtoSBuffer and
    /// FillParams reads them back with SToD.
    /// </summary>
    protected XDateSLE oDCLDateSLE;
    protected XDateSLE oDCFDateSLE;
    protected XGroupBox oDCFirstLastGB;

    /// <summary>
    /// Stored under POLI and CAND as logic values; XValidFields counts either box being checked as
    /// a filled criterion.
    /// </summary>
    protected XCheckBox oDCPoliticalCBX;
    protected XCheckBox oDCCandidateCBX;

    /// <summary>
    /// Each of the five groups (Last, High, Period, Search, System) pairs a GLER box with two
    /// number boxes. The second number box is shown or hidden by EditFocusChange according to the
    /// GLER value.
    /// </summary>
    protected XGLERSLE oDCLastGLER;
    protected XNumberSLE oDCLast1SLE;
    protected XNumberSLE oDCLast2SLE;
    protected XGroupBox oDCLastGB;

    protected XGLERSLE oDCHighGLER;
    protected XNumberSLE oDCHigh1SLE;
    protected XNumberSLE oDCHigh2SLE;
    protected XGroupBox oDCHighGB;

    protected XGLERSLE oDCPeriodGLER;
    protected XNumberSLE oDCPeriod1SLE;
    protected XNumberSLE oDCPeriod2SLE;
    protected XGroupBox oDCPeriodGB;

    protected XGLERSLE oDCSearchGLER;
    protected XNumberSLE oDCSearch1SLE;
    protected XNumberSLE oDCSearch2SLE;
    protected XGroupBox oDCSearchGB;

    protected XGLERSLE oDCSystemGLER;
    protected XNumberSLE oDCSystem1SLE;
    protected XNumberSLE oDCSystem2SLE;
    protected XGroupBox oDCSystemGB;

    /// <summary>
    /// These labels sit beside the second number box of each group and are shown or hidden together
    /// with it in EditFocusChange.
    /// </summary>
    protected XFixedText10 oDCPeriodToFx;
    protected XFixedText10 oDCSearchToFx;
    protected XFixedText10 oDCSystemToFx;
    protected XFixedText10 oDCHighToFx;
    protected XFixedText10 oDCLastToFx;
    /// <summary>
    /// Sixteen boxes stored under keys ending in X (PDCX to OTCX). Twelve of them also decide in
    /// XValidFields whether the payment boxes below are cleared.
    /// </summary>
    protected XCheckBox10 PdcCheck;
    protected XCheckBox10 TocCheck;
    protected XCheckBox10 MdcCheck;
    protected XCheckBox10 RccCheck;
    protected XCheckBox10 CccCheck;
    protected XCheckBox10 CpCheck;
    protected XCheckBox10 LocCheck;
    protected XCheckBox10 FlcCheck;
    protected XCheckBox10 IkcCheck;
    protected XCheckBox10 X3Check;
    protected XCheckBox10 TkcCheck;
    protected XCheckBox10 DbcCheck;
    protected XCheckBox10 RfcCheck;
    protected XCheckBox10 IncCheck;
    protected XCheckBox10 MCheck;
    protected XCheckBox10 OtcCheck;
    /// <summary>
    /// Stored under TYPX and saved, loaded, cleared and enabled with the other boxes, but it plays
    /// no part in XValidFields.
    /// </summary>
    protected XCheckBox10 oDCTypeSkipCBX;
    protected XGroupBox oDCTypeGB;
    /// <summary>
    /// Eight payment boxes stored under CSHX, CHKX, CRDX, WIRX, WEBX, PPLX, DEBX and CREX.
    /// XValidFields may clear them all when none of the twelve boxes it checks is ticked.
    /// </summary>
    protected XCheckBox10 CashCheck;
    protected XCheckBox10 oDCCheckCBX;
    protected XCheckBox10 CreditCardCheck;
    protected XCheckBox10 WireCheck;
    protected XCheckBox10 DebitCheck;
    protected XCheckBox10 oDCCreditCBX;
    protected XCheckBox10 WebCheck;
    protected XCheckBox10 PayPalCheck;
    /// <summary>
    /// Stored under SKPX.
    /// </summary>
    protected XCheckBox10 FormSkipCheck;
    protected XGroupBox FormGroup;
    protected XFixedTextBold oDCFixedText5;
    protected XFixedTextBold oDCFixedText6;

    /// <summary>
    /// Loads the tab from a saved string. Each line is routed to a control by its key, so line
    /// order does not matter, and controls whose key is absent keep their current state.
    /// </summary>
    public virtual XSharp.__Usual FillParams(string cFieldStr)
    {
        string xWork1 = "";
        string xWork2 = "";
        // XSearchLn2Arr turns the string into an array of lines; each element is later cast to
        // string.
        XSharp.__Array aLines = (XSharp.__Array)XSearchLn2Arr(cFieldStr);
        XSharp.__Array aWork;
        // The loop counts from 1 up to ALen, so an empty array runs no iterations and leaves every
        // control untouched.
        uint nLines = XSharp.RT.Functions.ALen(aLines);
        for (uint nLine = 1; nLine <= nLines; nLine++)
        {
            // The indexer here is zero-based while the loop counter starts at 1, hence the minus
            // one.
            string cLine = (string)aLines[(int)nLine - 1];
            // Each line splits into a key and a value. For a 12-character line, characters 2 to 5
            // form the key and characters 7 to 12 form the value, with trailing blanks trimmed.
            // Characters 1 and 6 are skipped.
            xWork2 = XSharp.Core.Functions.SubStr3(cLine, 2, 4);
            xWork1 = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(cLine, 7));

            // Keys are compared exactly and unknown keys fall through every branch without effect.
            // For the checkbox keys, only the exact value "Y" checks the box; a blank or any other
            // text unchecks it.
            if (xWork2 == "LAST")
            {
                // The value is split on commas. Element 0 passes through XSayGLER before it goes
                // into the GLER box, while elements 1 and 2 are stored unchanged in the two number
                // boxes. All three elements are read, so the value must hold at least three parts.
                aWork = ZipCodes.Functions.XComma2Array(xWork1, false, 0);
                oDCLastGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aWork[0]);
                oDCLast1SLE.Buffer = aWork[1];
                oDCLast2SLE.Buffer = aWork[2];
            }
            else if (xWork2 == "HIGH")
            {
                aWork = ZipCodes.Functions.XComma2Array(xWork1, false, 0);
                oDCHighGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aWork[0]);
                oDCHigh1SLE.Buffer = aWork[1];
                oDCHigh2SLE.Buffer = aWork[2];
            }
            else if (xWork2 == "PERD")
            {
                aWork = ZipCodes.Functions.XComma2Array(xWork1, false, 0);
                oDCPeriodGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aWork[0]);
                oDCPeriod1SLE.Buffer = aWork[1];
                oDCPeriod2SLE.Buffer = aWork[2];
            }
            else if (xWork2 == "SRCH")
            {
                aWork = ZipCodes.Functions.XComma2Array(xWork1, false, 0);
                oDCSearchGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aWork[0]);
                oDCSearch1SLE.Buffer = aWork[1];
                oDCSearch2SLE.Buffer = aWork[2];
            }
            else if (xWork2 == "SYST")
            {
                // The same three-part split as LAST, applied to the System group.
                aWork = ZipCodes.Functions.XComma2Array(xWork1, false, 0);
                oDCSystemGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aWork[0]);
                oDCSystem1SLE.Buffer = aWork[1];
                oDCSystem2SLE.Buffer = aWork[2];
            }
            else if (xWork2 == "FDAT")
                oDCFDateSLE.Buffer = XSharp.RT.Functions.SToD(xWork1);
            else if (xWork2 == "LDAT")
                oDCLDateSLE.Buffer = XSharp.RT.Functions.SToD(xWork1);
            else if (xWork2 == "CAND")
                oDCCandidateCBX.Checked = (xWork1 == "Y");
            else if (xWork2 == "POLI")
                oDCPoliticalCBX.Checked = (xWork1 == "Y");
            else if (xWork2 == "PDCX")
                PdcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "TOCX")
                TocCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "MDCX")
                MdcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "RCCX")
                RccCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "CCCX")
                CccCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "CPCX")
                CpCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "LOCX")
                LocCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "FLCX")
                FlcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "IKCX")
                IkcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "X3CX")
                X3Check.Checked = (xWork1 == "Y");
            else if (xWork2 == "TKCX")
                TkcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "DBCX")
                DbcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "RFCX")
                RfcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "INCX")
                IncCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "M_CX")
                MCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "OTCX")
                OtcCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "TYPX")
                oDCTypeSkipCBX.Checked = (xWork1 == "Y");
            else if (xWork2 == "CSHX")
                CashCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "CHKX")
                oDCCheckCBX.Checked = (xWork1 == "Y");
            else if (xWork2 == "CRDX")
                CreditCardCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "WIRX")
                WireCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "WEBX")
                WebCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "PPLX")
                PayPalCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "DEBX")
                DebitCheck.Checked = (xWork1 == "Y");
            else if (xWork2 == "CREX")
                oDCCreditCBX.Checked = (xWork1 == "Y");
            else if (xWork2 == "SKPX")
                FormSkipCheck.Checked = (xWork1 == "Y");
        }
        // Always returns NIL; the result carries no status.
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// SaveGLER takes a params array, so the accumulator is boxed into slot 4 and read back after
    /// the call. Whatever SaveGLER leaves in that slot becomes the new accumulator. Without the
    /// copy-back, the key would be lost from the saved string.
    /// </summary>
    private void SaveGLERRef(string cKey, XSharp.__Usual uType, XSharp.__Usual uFrom, XSharp.__Usual uTo, ref string cStr)
    {
        // Slot order is key, GLER text, first number, second number, accumulator, and SaveGLER
        // reads the slots by position.
        XSharp.__Usual[] aArgs = { cKey, uType, uFrom, uTo, ((XSharp.__Usual)((XSharp.__Usual)cStr)) };
        SaveGLER(aArgs);
        cStr = (string)aArgs[4];
    }

    /// <summary>
    /// Same copy-back scheme as SaveGLERRef, but with a single value wrapped in a one-element array
    /// and the accumulator in slot 2.
    /// </summary>
    private void SaveVarsRef(string cKey, XSharp.__Usual uValue, ref string cStr)
    {
        XSharp.__Usual[] aArgs = { cKey, new XSharp.__Array(new XSharp.__Usual[] { uValue }), ((XSharp.__Usual)((XSharp.__Usual)cStr)) };
        SaveVars(aArgs);
        cStr = (string)aArgs[2];
    }

    /// <summary>
    /// Builds the string that FillParams reads back. Each call appends through the ref accumulator,
    /// so the order of the calls sets the order of the lines. The keys must stay in line with the
    /// ones FillParams tests.
    /// </summary>
    public virtual XSharp.__Usual SaveParams(params XSharp.__Usual[] args)
    {
        // Space(0) yields an empty string, so the first call starts from nothing.
        string cStr = XSharp.Core.Functions.Space(0);

        // The GLER value is taken from CurrentText, the text the control shows, and not from its
        // Buffer.
        SaveGLERRef("LAST", oDCLastGLER.CurrentText, oDCLast1SLE.Buffer, oDCLast2SLE.Buffer, ref cStr);
        SaveGLERRef("HIGH", oDCHighGLER.CurrentText, oDCHigh1SLE.Buffer, oDCHigh2SLE.Buffer, ref cStr);

        // The dates go in as strings from DtoSBuffer, matching the SToD conversion in FillParams.
        SaveVarsRef("FDAT", oDCFDateSLE.DtoSBuffer, ref cStr);
        SaveVarsRef("LDAT", oDCLDateSLE.DtoSBuffer, ref cStr);

        SaveGLERRef("PERD", oDCPeriodGLER.CurrentText, oDCPeriod1SLE.Buffer, oDCPeriod2SLE.Buffer, ref cStr);
        SaveGLERRef("SRCH", oDCSearchGLER.CurrentText, oDCSearch1SLE.Buffer, oDCSearch2SLE.Buffer, ref cStr);
        SaveGLERRef("SYST", oDCSystemGLER.CurrentText, oDCSystem1SLE.Buffer, oDCSystem2SLE.Buffer, ref cStr);

        // Checkbox states are passed as logic values; FillParams treats only "Y" as checked on the
        // way back in.
        SaveVarsRef("CAND", oDCCandidateCBX.Checked, ref cStr);
        SaveVarsRef("POLI", oDCPoliticalCBX.Checked, ref cStr);

        SaveVarsRef("PDCX", PdcCheck.Checked, ref cStr);
        SaveVarsRef("TOCX", TocCheck.Checked, ref cStr);
        SaveVarsRef("MDCX", MdcCheck.Checked, ref cStr);
        SaveVarsRef("RCCX", RccCheck.Checked, ref cStr);
        SaveVarsRef("CCCX", CccCheck.Checked, ref cStr);
        SaveVarsRef("CPCX", CpCheck.Checked, ref cStr);
        SaveVarsRef("LOCX", LocCheck.Checked, ref cStr);
        SaveVarsRef("FLCX", FlcCheck.Checked, ref cStr);
        SaveVarsRef("IKCX", IkcCheck.Checked, ref cStr);
        SaveVarsRef("X3CX", X3Check.Checked, ref cStr);
        SaveVarsRef("TKCX", TkcCheck.Checked, ref cStr);
        SaveVarsRef("DBCX", DbcCheck.Checked, ref cStr);
        SaveVarsRef("RFCX", RfcCheck.Checked, ref cStr);
        SaveVarsRef("INCX", IncCheck.Checked, ref cStr);
        SaveVarsRef("M_CX", MCheck.Checked, ref cStr);
        SaveVarsRef("OTCX", OtcCheck.Checked, ref cStr);

        SaveVarsRef("TYPX", oDCTypeSkipCBX.Checked, ref cStr);

        SaveVarsRef("CSHX", CashCheck.Checked, ref cStr);
        SaveVarsRef("CHKX", oDCCheckCBX.Checked, ref cStr);
        SaveVarsRef("CRDX", CreditCardCheck.Checked, ref cStr);
        SaveVarsRef("WIRX", WireCheck.Checked, ref cStr);
        SaveVarsRef("WEBX", WebCheck.Checked, ref cStr);
        SaveVarsRef("PPLX", PayPalCheck.Checked, ref cStr);
        SaveVarsRef("DEBX", DebitCheck.Checked, ref cStr);
        SaveVarsRef("CREX", oDCCreditCBX.Checked, ref cStr);

        SaveVarsRef("SKPX", FormSkipCheck.Checked, ref cStr);

        // Returns the accumulated string, or an empty one if no save call appended anything.
        return cStr;
    }

    /// <summary>
    /// When a GLER box loses focus, this decides whether its second number box and label stay
    /// visible. Boxes that gain focus, and controls that are not one of the five GLER boxes, are
    /// left alone.
    /// </summary>
    public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] args)
    {
        // Takes the event from the first argument, or NIL when no arguments are passed.
        XSharp.__Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;
        VO.Control oControl;
        XSharp.__Usual uReturn;
        // With no event object, oControl stays null; otherwise the Control property is fetched
        // late-bound.
        if (XSharp.__Usual.ToObject(oEditFocusChangeEvent) == null)
            oControl = null;
        else
            oControl = (VO.Control)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        // The base handler runs before this tab's own visibility logic.
        base.EditFocusChange(oEditFocusChangeEvent);
        // GotFocus is read late-bound; the branch runs only when focus is leaving a control.
        if (!(bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            // Controls are matched by their NameSym symbol, not by reference.
            if (oControl.NameSym == FormFieldSymbols._lastgler)
            {
                // If the GLER box is empty, both numbers are reset to 0 and the second box and its
                // label are shown again.
                if (XSharp.RT.Functions.Empty(oDCLastGLER.Buffer))
                {
                    oDCLast1SLE.Buffer = 0;
                    oDCLast2SLE.Buffer = 0;
                    oDCLastToFx.Show();
                    oDCLast2SLE.Show();
                }
                else
                {
                    // The value "R", compared inexactly, keeps the second number box and its label
                    // visible.
                    if (XSharp.__Usual.__InexactEquals(oDCLastGLER.Buffer, "R"))
                    {
                        oDCLastToFx.Show();
                        oDCLast2SLE.Show();
                    }
                    else
                    {
                        // Any other non-empty value zeroes the second number and hides it. This
                        // way SaveParams later writes 0 for that number, not an old hidden value.
                        oDCLast2SLE.Buffer = 0;
                        oDCLastToFx.Hide();
                        oDCLast2SLE.Hide();
                    }
                }
            }
            else if (oControl.NameSym == FormFieldSymbols._highgler)
            {
                // The same three-way rule for the High group: empty resets and shows, "R" shows,
                // anything else zeroes and hides.
                if (XSharp.RT.Functions.Empty(oDCHighGLER.Buffer))
                {
                    oDCHigh1SLE.Buffer = 0;
                    oDCHigh2SLE.Buffer = 0;
                    oDCHighToFx.Show();
                    oDCHigh2SLE.Show();
                }
                else
                {
                    if (XSharp.__Usual.__InexactEquals(oDCHighGLER.Buffer, "R"))
                    {
                        oDCHighToFx.Show();
                        oDCHigh2SLE.Show();
                    }
                    else
                    {
                        oDCHigh2SLE.Buffer = 0;
                        oDCHighToFx.Hide();
                        oDCHigh2SLE.Hide();
                    }
                }
            }
            else if (oControl.NameSym == FormFieldSymbols._periodgler)
            {
                // The same rule for the Period group.
                if (XSharp.RT.Functions.Empty(oDCPeriodGLER.Buffer))
                {
                    oDCPeriod1SLE.Buffer = 0;
                    oDCPeriod2SLE.Buffer = 0;
                    oDCPeriodToFx.Show();
                    oDCPeriod2SLE.Show();
                }
                else
                {
                    if (XSharp.__Usual.__InexactEquals(oDCPeriodGLER.Buffer, "R"))
                    {
                        oDCPeriodToFx.Show();
                        oDCPeriod2SLE.Show();
                    }
                    else
                    {
                        oDCPeriod2SLE.Buffer = 0;
                        oDCPeriodToFx.Hide();
                        oDCPeriod2SLE.Hide();
                    }
                }
            }
            else if (oControl.NameSym == FormFieldSymbols._searchgler)
            {
                // The same rule for the Search group.
                if (XSharp.RT.Functions.Empty(oDCSearchGLER.Buffer))
                {
                    oDCSearch1SLE.Buffer = 0;
                    oDCSearch2SLE.Buffer = 0;
                    oDCSearchToFx.Show();
                    oDCSearch2SLE.Show();
                }
                else
                {
                    if (XSharp.__Usual.__InexactEquals(oDCSearchGLER.Buffer, "R"))
                    {
                        oDCSearchToFx.Show();
                        oDCSearch2SLE.Show();
                    }
                    else
                    {
                        oDCSearch2SLE.Buffer = 0;
                        oDCSearchToFx.Hide();
                        oDCSearch2SLE.Hide();
                    }
                }
            }
            else if (oControl.NameSym == FormFieldSymbols._systemgler)
            {
                // The same rule for the System group.
                if (XSharp.RT.Functions.Empty(oDCSystemGLER.Buffer))
                {
                    oDCSystem1SLE.Buffer = 0;
                    oDCSystem2SLE.Buffer = 0;
                    oDCSystemToFx.Show();
                    oDCSystem2SLE.Show();
                }
                else
                {
                    if (XSharp.__Usual.__InexactEquals(oDCSystemGLER.Buffer, "R"))
                    {
                        oDCSystemToFx.Show();
                        oDCSystem2SLE.Show();
                    }
                    else
                    {
                        oDCSystem2SLE.Buffer = 0;
                        oDCSystemToFx.Hide();
                        oDCSystem2SLE.Hide();
                    }
                }
            }
        }
        // Always returns NIL.
        uReturn = XSharp.__Usual._NIL;
        return uReturn;
    }

    /// <summary>
    /// Reads a Buffer value from a named control on the parent window's TabExp1 tab through two
    /// late-bound IVarGet steps. It returns whatever that Buffer holds.
    /// </summary>
    private XSharp.__Usual ParentDateBuffer(string cDateSLE)
    {
        object oTabExp1 = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabExp1"));
        object oDateSLE = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oTabExp1, cDateSLE));
        return XSharp.RT.Functions.IVarGet(oDateSLE, "Buffer");
    }

    /// <summary>
    /// The first argument chooses the mode. A value of 2 clears every criterion and then disables
    /// the controls, 0 disables them only, and any other value, NIL included, enables them.
    /// </summary>
    public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] args)
    {
        XSharp.__Usual nParact = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;
        // The clearing happens before the disable block below, so mode 2 ends with empty and
        // disabled controls.
        if (XSharp.__Usual.__InexactEquals(nParact, 2))
        {
            // CToD of ten blanks yields an empty date, so Empty is true for it and XValidFields no
            // longer counts the date.
            oDCLDateSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCFDateSLE.Buffer = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
            oDCPoliticalCBX.Checked = false;
            oDCCandidateCBX.Checked = false;
            // Space(0) gives an empty GLER value, which EditFocusChange treats as the empty case.
            oDCLastGLER.Buffer = XSharp.Core.Functions.Space(0);
            oDCLast1SLE.Buffer = 0;
            oDCLast2SLE.Buffer = 0;
            oDCHighGLER.Buffer = XSharp.Core.Functions.Space(0);
            oDCHigh1SLE.Buffer = 0;
            oDCHigh2SLE.Buffer = 0;
            oDCPeriodGLER.Buffer = XSharp.Core.Functions.Space(0);
            oDCPeriod1SLE.Buffer = 0;
            oDCPeriod2SLE.Buffer = 0;
            oDCSearchGLER.Buffer = XSharp.Core.Functions.Space(0);
            oDCSearch1SLE.Buffer = 0;
            oDCSearch2SLE.Buffer = 0;
            oDCSystemGLER.Buffer = XSharp.Core.Functions.Space(0);
            oDCSystem1SLE.Buffer = 0;
            oDCSystem2SLE.Buffer = 0;
            PdcCheck.Checked = false;
            TocCheck.Checked = false;
            MdcCheck.Checked = false;
            RccCheck.Checked = false;
            CccCheck.Checked = false;
            CpCheck.Checked = false;
            LocCheck.Checked = false;
            FlcCheck.Checked = false;
            IkcCheck.Checked = false;
            X3Check.Checked = false;
            TkcCheck.Checked = false;
            DbcCheck.Checked = false;
            RfcCheck.Checked = false;
            IncCheck.Checked = false;
            MCheck.Checked = false;
            OtcCheck.Checked = false;
            oDCTypeSkipCBX.Checked = false;
            CashCheck.Checked = false;
            oDCCheckCBX.Checked = false;
            CreditCardCheck.Checked = false;
            DebitCheck.Checked = false;
            oDCCreditCBX.Checked = false;
            WireCheck.Checked = false;
            WebCheck.Checked = false;
            PayPalCheck.Checked = false;
            FormSkipCheck.Checked = false;
        }
        // Disabling is shared by modes 0 and 2.
        if (XSharp.__Usual.__InexactEquals(nParact, 0) || XSharp.__Usual.__InexactEquals(nParact, 2))
        {
            oDCLDateSLE.Disable();
            oDCFDateSLE.Disable();
            oDCPoliticalCBX.Disable();
            oDCLastGLER.Disable();
            oDCLast1SLE.Disable();
            oDCLast2SLE.Disable();
            oDCHighGLER.Disable();
            oDCHigh1SLE.Disable();
            oDCHigh2SLE.Disable();
            oDCPeriodGLER.Disable();
            oDCPeriod1SLE.Disable();
            oDCPeriod2SLE.Disable();
            oDCSearchGLER.Disable();
            oDCSearch1SLE.Disable();
            oDCSearch2SLE.Disable();
            oDCSystemGLER.Disable();
            oDCSystem1SLE.Disable();
            oDCSystem2SLE.Disable();
            PdcCheck.Disable();
            TocCheck.Disable();
            MdcCheck.Disable();
            RccCheck.Disable();
            CccCheck.Disable();
            CpCheck.Disable();
            LocCheck.Disable();
            FlcCheck.Disable();
            IkcCheck.Disable();
            X3Check.Disable();
            TkcCheck.Disable();
            DbcCheck.Disable();
            RfcCheck.Disable();
            IncCheck.Disable();
            MCheck.Disable();
            OtcCheck.Disable();
            oDCTypeSkipCBX.Disable();
            CashCheck.Disable();
            oDCCheckCBX.Disable();
            CreditCardCheck.Disable();
            DebitCheck.Disable();
            oDCCreditCBX.Disable();
            WireCheck.Disable();
            WebCheck.Disable();
            PayPalCheck.Disable();
            FormSkipCheck.Disable();
        }
        else
        {
            oDCLDateSLE.Enable();
            oDCFDateSLE.Enable();
            oDCPoliticalCBX.Enable();
            oDCLastGLER.Enable();
            oDCLast1SLE.Enable();
            oDCLast2SLE.Enable();
            oDCHighGLER.Enable();
            oDCHigh1SLE.Enable();
            oDCHigh2SLE.Enable();
            // The Period controls are enabled only when both Date1SLE and Date2SLE on TabExp1 are
            // non-empty. Otherwise they keep their previous state; after an earlier mode 0 or 2
            // call, that means they stay disabled.
            if (!XSharp.RT.Functions.Empty(ParentDateBuffer("Date1SLE")) &&
                !XSharp.RT.Functions.Empty(ParentDateBuffer("Date2SLE")))
            {
                oDCPeriodGLER.Enable();
                oDCPeriod1SLE.Enable();
                oDCPeriod2SLE.Enable();
            }
            oDCSearchGLER.Enable();
            oDCSearch1SLE.Enable();
            oDCSearch2SLE.Enable();
            oDCSystemGLER.Enable();
            oDCSystem1SLE.Enable();
            oDCSystem2SLE.Enable();
            PdcCheck.Enable();
            TocCheck.Enable();
            MdcCheck.Enable();
            RccCheck.Enable();
            CccCheck.Enable();
            CpCheck.Enable();
            LocCheck.Enable();
            FlcCheck.Enable();
            IkcCheck.Enable();
            X3Check.Enable();
            TkcCheck.Enable();
            DbcCheck.Enable();
            RfcCheck.Enable();
            IncCheck.Enable();
            MCheck.Enable();
            OtcCheck.Enable();
            oDCTypeSkipCBX.Enable();
            CashCheck.Enable();
            oDCCheckCBX.Enable();
            CreditCardCheck.Enable();
            DebitCheck.Enable();
            oDCCreditCBX.Enable();
            WireCheck.Enable();
            WebCheck.Enable();
            PayPalCheck.Enable();
            FormSkipCheck.Enable();
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Hands the parent's FxHelp object to each control's ParentFx. The value is read afresh from
    /// oParentWD for every assignment, so oParentWD must already be set when this runs.
    /// </summary>
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
    {
        oDCLDateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCFDateSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPoliticalCBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLastGLER.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLast1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCLast2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCHighGLER.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCHigh1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCHigh2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPeriodGLER.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPeriod1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCPeriod2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSearchGLER.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSearch1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSearch2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSystemGLER.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSystem1SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCSystem2SLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        PdcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        TocCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        MdcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        RccCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        CccCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        CpCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        LocCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        FlcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        IkcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        X3Check.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        TkcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        DbcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        RfcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        IncCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        MCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        OtcCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        oDCTypeSkipCBX.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        FormSkipCheck.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Sets the parent's sExp to 1 when any criterion is present and may clear the payment boxes.
    /// It never sets sExp to anything else, so an earlier value stays when nothing is filled in,
    /// and it always returns true.
    /// </summary>
    public virtual XSharp.__Usual XValidFields(params XSharp.__Usual[] args)
    {
        // The five GLER buffers are joined with + and tested once. For example, all empty except a
        // High value of "R" joins to "R", which is not empty, so sExp becomes 1.
        if (!XSharp.RT.Functions.Empty(oDCLastGLER.Buffer + oDCHighGLER.Buffer + oDCPeriodGLER.Buffer + oDCSearchGLER.Buffer + oDCSystemGLER.Buffer))
        {
            // Because this is an else-if chain, a filled GLER or date skips the checkbox branch
            // below along with its clearing step.
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCLDateSLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if (!XSharp.RT.Functions.Empty(oDCFDateSLE.Buffer))
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }
        else if ((bool)PdcCheck.Checked
            || (bool)TocCheck.Checked
            || (bool)MdcCheck.Checked
            || (bool)RccCheck.Checked
            || (bool)CccCheck.Checked
            || (bool)CpCheck.Checked
            || (bool)LocCheck.Checked
            || (bool)FlcCheck.Checked
            || (bool)IkcCheck.Checked
            || (bool)X3Check.Checked
            || (bool)TkcCheck.Checked
            || (bool)DbcCheck.Checked
            || (bool)RfcCheck.Checked
            || (bool)IncCheck.Checked
            || (bool)MCheck.Checked
            || (bool)OtcCheck.Checked)
        {
            // This branch is reached only when every GLER box and both dates are empty and at
            // least one of the sixteen boxes is ticked.
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
            // Only twelve of the sixteen boxes are tested here. For example, with only OtcCheck
            // and CashCheck ticked and the GLERs and dates empty, none of the twelve is set, so
            // CashCheck is cleared. With PdcCheck also ticked, CashCheck would stay.
            if (!(bool)PdcCheck.Checked
                && !(bool)TocCheck.Checked
                && !(bool)MdcCheck.Checked
                && !(bool)LocCheck.Checked
                && !(bool)FlcCheck.Checked
                && !(bool)X3Check.Checked
                && !(bool)RccCheck.Checked
                && !(bool)CpCheck.Checked
                && !(bool)CccCheck.Checked
                && !(bool)TkcCheck.Checked
                && !(bool)RfcCheck.Checked
                && !(bool)IncCheck.Checked)
            {
                // The payment boxes are cleared before the payment test below, so boxes cleared
                // here no longer count.
                CashCheck.Checked = false;
                oDCCheckCBX.Checked = false;
                CreditCardCheck.Checked = false;
                DebitCheck.Checked = false;
                oDCCreditCBX.Checked = false;
                WireCheck.Checked = false;
                WebCheck.Checked = false;
                PayPalCheck.Checked = false;
            }
        }
        // This test runs apart from the chain above, so a ticked payment box sets sExp even when
        // GLERs or dates are empty.
        if ((bool)CashCheck.Checked
            || (bool)oDCCheckCBX.Checked
            || (bool)CreditCardCheck.Checked
            || (bool)DebitCheck.Checked
            || (bool)oDCCreditCBX.Checked
            || (bool)WireCheck.Checked
            || (bool)WebCheck.Checked
            || (bool)PayPalCheck.Checked)
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }

        // The POLI and CAND boxes count on their own, whatever the other criteria are.
        if ((bool)oDCPoliticalCBX.Checked
            || (bool)oDCCandidateCBX.Checked)
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "sExp", 1);
        }

        // Always reports the fields as valid; the only effect the caller sees is sExp on the
        // parent.
        return true;
    }

    /// <summary>
    /// Each getter wraps one control in a new __Usual so that late-bound name lookups can reach it.
    /// Every read builds a fresh wrapper around the same control object.
    /// </summary>
    public virtual XSharp.__Usual CandidateCBX => new XSharp.__Usual((object)oDCCandidateCBX);

    public virtual XSharp.__Usual CashCBX => new XSharp.__Usual((object)CashCheck);

    /// <summary>
    /// CCardCBX returns CreditCardCheck, while CCCBX below returns CccCheck; the two are different
    /// boxes.
    /// </summary>
    public virtual XSharp.__Usual CCardCBX => new XSharp.__Usual((object)CreditCardCheck);

    public virtual XSharp.__Usual CCCBX => new XSharp.__Usual((object)CccCheck);

    public virtual XSharp.__Usual CheckCBX => new XSharp.__Usual((object)oDCCheckCBX);

    public virtual XSharp.__Usual CPCBX => new XSharp.__Usual((object)CpCheck);

    /// <summary>
    /// CreditCBX returns oDCCreditCBX, which is a different box from CreditCardCheck.
    /// </summary>
    public virtual XSharp.__Usual CreditCBX => new XSharp.__Usual((object)oDCCreditCBX);

    public virtual XSharp.__Usual DBCBX => new XSharp.__Usual((object)DbcCheck);

    public virtual XSharp.__Usual DebitCBX => new XSharp.__Usual((object)DebitCheck);

    public virtual XSharp.__Usual FDateSLE => new XSharp.__Usual((object)oDCFDateSLE);

    public virtual XSharp.__Usual FLCBX => new XSharp.__Usual((object)FlcCheck);

    public virtual XSharp.__Usual FormSkipCBX => new XSharp.__Usual((object)FormSkipCheck);

    public virtual XSharp.__Usual High1SLE => new XSharp.__Usual((object)oDCHigh1SLE);

    public virtual XSharp.__Usual High2SLE => new XSharp.__Usual((object)oDCHigh2SLE);

    public virtual XSharp.__Usual HighGLER => new XSharp.__Usual((object)oDCHighGLER);

    public virtual XSharp.__Usual IKCBX => new XSharp.__Usual((object)IkcCheck);

    public virtual XSharp.__Usual INCBX => new XSharp.__Usual((object)IncCheck);

    public virtual XSharp.__Usual Last1SLE => new XSharp.__Usual((object)oDCLast1SLE);

    public virtual XSharp.__Usual Last2SLE => new XSharp.__Usual((object)oDCLast2SLE);

    public virtual XSharp.__Usual LastGLER => new XSharp.__Usual((object)oDCLastGLER);

    public virtual XSharp.__Usual LDateSLE => new XSharp.__Usual((object)oDCLDateSLE);

    public virtual XSharp.__Usual LOCBX => new XSharp.__Usual((object)LocCheck);

    public virtual XSharp.__Usual M_CBX => new XSharp.__Usual((object)MCheck);

    public virtual XSharp.__Usual MDCBX => new XSharp.__Usual((object)MdcCheck);

    public virtual XSharp.__Usual OTCBX => new XSharp.__Usual((object)OtcCheck);

    public virtual XSharp.__Usual PayPalCBX => new XSharp.__Usual((object)PayPalCheck);

    public virtual XSharp.__Usual PDCBX => new XSharp.__Usual((object)PdcCheck);

    public virtual XSharp.__Usual Period1SLE => new XSharp.__Usual((object)oDCPeriod1SLE);

    public virtual XSharp.__Usual Period2SLE => new XSharp.__Usual((object)oDCPeriod2SLE);

    /// <summary>
    /// PeriodGB is the only group box exposed this way.
    /// </summary>
    public virtual XSharp.__Usual PeriodGB => new XSharp.__Usual((object)oDCPeriodGB);

    public virtual XSharp.__Usual PeriodGLER => new XSharp.__Usual((object)oDCPeriodGLER);

    public virtual XSharp.__Usual PoliticalCBX => new XSharp.__Usual((object)oDCPoliticalCBX);

    public virtual XSharp.__Usual RCCBX => new XSharp.__Usual((object)RccCheck);

    public virtual XSharp.__Usual RFCBX => new XSharp.__Usual((object)RfcCheck);

    public virtual XSharp.__Usual Search1SLE => new XSharp.__Usual((object)oDCSearch1SLE);

    public virtual XSharp.__Usual Search2SLE => new XSharp.__Usual((object)oDCSearch2SLE);

    public virtual XSharp.__Usual SearchGLER => new XSharp.__Usual((object)oDCSearchGLER);

    public virtual XSharp.__Usual System1SLE => new XSharp.__Usual((object)oDCSystem1SLE);

    public virtual XSharp.__Usual System2SLE => new XSharp.__Usual((object)oDCSystem2SLE);

    public virtual XSharp.__Usual SystemGLER => new XSharp.__Usual((object)oDCSystemGLER);

    public virtual XSharp.__Usual TKCBX => new XSharp.__Usual((object)TkcCheck);

    public virtual XSharp.__Usual TOCBX => new XSharp.__Usual((object)TocCheck);

    /// <summary>
    /// TypeSkipCBX returns oDCTypeSkipCBX, the box saved under TYPX.
    /// </summary>
    public virtual XSharp.__Usual TypeSkipCBX => new XSharp.__Usual((object)oDCTypeSkipCBX);

    public virtual XSharp.__Usual WebCBX => new XSharp.__Usual((object)WebCheck);

    public virtual XSharp.__Usual WireCBX => new XSharp.__Usual((object)WireCheck);

    /// <summary>
    /// X3CBX returns X3Check, the box saved under X3CX.
    /// </summary>
    public virtual XSharp.__Usual X3CBX => new XSharp.__Usual((object)X3Check);
}
