/*
 * A dialog for editing the print positions (a row and column pair for each printed item) and four
 * print flags for checks. PostInit pulls the current values from the parent window's instance
 * variables into the text fields, then fills any blank ones with defaults. ButtonClick enables or
 * clears the check-number and signature pairs as their checkboxes change. SaveEdits writes the
 * numbers and flags back to the parent, then calls SavePrnParams. SavePrnParams packs the text
 * fields into one fixed-layout string and stores it in the fparams field of the oGlaKsh record.
 * PostInit must run first, because it is what sets oGlaKsh.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class CheckParamDiag : XDialogWindow
{
    protected CheckBox oDCFieldCBX;
    protected CheckBox oDCCheckNoCBX;
    protected CheckBox oDCAddressCBX;
    /// <summary>
    /// Each row/column text field holds its position as text. The text is turned into a number with
    /// Val only when SaveEdits writes it back to the parent.
    /// </summary>
    protected XTextSLE oDCCheckRowSLE;
    protected XTextSLE oDCCheckColSLE;
    protected XTextSLE oDCDateRowSLE;
    protected XTextSLE oDCDateColSLE;
    protected XTextSLE oDCPayeeRowSLE;
    protected XTextSLE oDCPayeeColSLE;
    protected XTextSLE oDCAmtRowSLE;
    protected XTextSLE oDCAmtColSLE;
    protected XTextSLE oDCSpellRowSLE;
    protected XTextSLE oDCSpellColSLE;
    protected XTextSLE oDCSignRowSLE;
    protected XTextSLE oDCSignColSLE;
    protected XTextSLE oDCMemColSLE;
    protected XTextSLE oDCMemRowSLE;
    protected CheckBox oDCThreePartCBX;
    protected FixedText oDCRowColFx;
    protected XFixedText oDCCheckNoFx;
    protected XFixedText oDCDateFx;
    protected XFixedText oDCPayeeFx;
    protected XFixedText oDCAmountFx;
    protected XFixedText oDCSpellFx;
    protected XFixedText oDCSignatureFx;
    protected XFixedText oDCMemoFx;
    protected XFixedText oDCFxHelp;
    protected PushButton oCCPBSave;
    protected PushButton oCCPBClose;

    // User Defined Instance variables and Properties
    private XUseFile oGlaKsh;

    /// <summary>
    /// Reacts to clicks on the check-number and field-label checkboxes by enabling or disabling the
    /// matching row/column fields, so only positions in use can be edited.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        // Takes the first argument as the control event, or NIL when the call has no arguments.
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        __Usual uControl = default(__Usual);
        if (!XSharp.RT.Functions.IsNil(oControlEvent))
        {
            // The clicked control is read late-bound from the event's Control instance variable.
            uControl = XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control");
        }
        Control oControl = (Control)__Usual.ToObject(uControl);
        // The base class handles the click before the local enable/disable logic runs.
        base.ButtonClick(oControlEvent);

        // While SkipEdit is true, clicks leave the fields untouched.
        if (!(bool)SkipEdit)
        {
            if ((__Symbol)oControl.NameSym == FormFieldSymbols._checknocbx)
            {
                if ((bool)oDCCheckNoCBX.Checked)
                {
                    oDCCheckRowSLE.Enable();
                    oDCCheckColSLE.Enable();
                    // Checking the box always resets the check-number position to row 2, column 72
                    // and overwrites any earlier values. PostInit, by contrast, fills these only
                    // when they are empty.
                    oDCCheckRowSLE.Buffer = "2";
                    oDCCheckColSLE.Buffer = "72";
                }
                else
                {
                    oDCCheckRowSLE.Disable();
                    oDCCheckColSLE.Disable();
                    // Space(0) gives an empty string. A cleared field is later padded to six
                    // blanks by SavePrnParams and saved as 0 by SaveEdits.
                    oDCCheckRowSLE.Buffer = XSharp.Core.Functions.Space(0);
                    oDCCheckColSLE.Buffer = XSharp.Core.Functions.Space(0);
                }
            }
            else if ((__Symbol)oControl.NameSym == FormFieldSymbols._fieldcbx)
            {
                // Re-enabling the signature pair restores no defaults, so after an uncheck/check
                // cycle both fields stay empty until the user types values.
                if ((bool)oDCFieldCBX.Checked)
                {
                    oDCSignRowSLE.Enable();
                    oDCSignColSLE.Enable();
                }
                else
                {
                    oDCSignRowSLE.Disable();
                    oDCSignColSLE.Disable();
                    oDCSignRowSLE.Buffer = XSharp.Core.Functions.Space(0);
                    oDCSignColSLE.Buffer = XSharp.Core.Functions.Space(0);
                }
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Save and close method for the data entry screen
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBClose(params __Usual[] args)
    {
        // Reads characters 1 to 70 of the stored parameter string and saves only when they are all
        // blank. If parameters already exist, closing discards unsaved edits. When each value is
        // at most six characters, the first five pairs take 13 + 4 × 14 = 69 characters, so this
        // window covers them plus one more character.
        if (XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3((string)oGlaKsh.FIELDGET(FormFieldSymbols._fparams), 1, 70)))
        {
            SavePrnParams();
        }
        CloseWindow();
        return __Usual._NIL;
    }

    /// <summary>
    /// Override this method to perform processing after the default INIT method
    /// </summary>
    /// <param name="uExtra">user-defined</param>
    /// <returns>
    /// </returns>
    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // The record that holds the packed parameters comes from the parent's GlaKsh variable.
        // SavePrnParams and PBClose rely on it being set here.
        oGlaKsh = (XUseFile)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "GlaKsh"));
        // Points these fields at the oDCFxHelp fixed text through ParentFx.
        oDCCheckRowSLE.ParentFx = oDCFxHelp;
        oDCCheckColSLE.ParentFx = oDCFxHelp;
        oDCDateRowSLE.ParentFx = oDCFxHelp;
        oDCDateColSLE.ParentFx = oDCFxHelp;
        oDCPayeeRowSLE.ParentFx = oDCFxHelp;
        oDCPayeeColSLE.ParentFx = oDCFxHelp;
        oDCAmtRowSLE.ParentFx = oDCFxHelp;
        oDCAmtColSLE.ParentFx = oDCFxHelp;
        oDCSpellRowSLE.ParentFx = oDCFxHelp;
        oDCSpellColSLE.ParentFx = oDCFxHelp;
        oDCMemRowSLE.ParentFx = oDCFxHelp;
        oDCMemColSLE.ParentFx = oDCFxHelp;

        // Each stored numeric position is turned into display text by XNoTrailZero before it goes
        // into its field.
        oDCCheckRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "CheckRow"));
        oDCCheckColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "CheckCol"));
        oDCDateRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "DateRow"));
        oDCDateColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "DateCol"));
        oDCPayeeRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "PayeeRow"));
        oDCPayeeColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "PayeeCol"));
        oDCAmtRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "AmtRow"));
        oDCAmtColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "AmtCol"));
        oDCSpellRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "SpellRow"));
        oDCSpellColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "SpellCol"));
        oDCSignRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "SignRow"));
        oDCSignColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "SignCol"));
        oDCMemRowSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "MemRow"));
        oDCMemColSLE.Buffer = ZipCodes.Functions.XNoTrailZero((__Float)XSharp.RT.Functions.IVarGet(oParentWD, "MemCol"));

        // The checkboxes are loaded before the enable logic below, which branches on them.
        oDCFieldCBX.Checked = XSharp.RT.Functions.IVarGet(oParentWD, "FieldLblPrint");
        oDCCheckNoCBX.Checked = XSharp.RT.Functions.IVarGet(oParentWD, "CheckNumPrint");
        oDCAddressCBX.Checked = XSharp.RT.Functions.IVarGet(oParentWD, "AddressPrint");
        oDCThreePartCBX.Checked = XSharp.RT.Functions.IVarGet(oParentWD, "ThreePartPrint");

        if ((bool)oDCCheckNoCBX.Checked)
        {
            oDCCheckRowSLE.Enable();
            oDCCheckColSLE.Enable();
            // Defaults are applied only to empty fields, so positions loaded from the parent are
            // kept.
            if (XSharp.RT.Functions.Empty(oDCCheckRowSLE.Buffer))
            {
                oDCCheckRowSLE.Buffer = "2";
            }
            if (XSharp.RT.Functions.Empty(oDCCheckColSLE.Buffer))
            {
                oDCCheckColSLE.Buffer = "72";
            }
        }
        else
        {
            // An unchecked check-number box throws away any loaded position, so it is saved as
            // blank.
            oDCCheckRowSLE.Disable();
            oDCCheckColSLE.Disable();
            oDCCheckRowSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCCheckColSLE.Buffer = XSharp.Core.Functions.Space(0);
        }

        if ((bool)oDCFieldCBX.Checked)
        {
            oDCSignRowSLE.Enable();
            oDCSignColSLE.Enable();
            if (XSharp.RT.Functions.Empty(oDCSignRowSLE.Buffer))
            {
                // The signature defaults of row 15 and column 60 are applied only here.
                // ButtonClick does not supply them.
                oDCSignRowSLE.Buffer = "15";
            }
            if (XSharp.RT.Functions.Empty(oDCSignColSLE.Buffer))
            {
                oDCSignColSLE.Buffer = "60";
            }
        }
        else
        {
            oDCSignRowSLE.Disable();
            oDCSignColSLE.Disable();
            oDCSignRowSLE.Buffer = XSharp.Core.Functions.Space(0);
            oDCSignColSLE.Buffer = XSharp.Core.Functions.Space(0);
        }

        // The message box appears only when the date row is empty; the other defaults below are
        // filled in without a message.
        if (XSharp.RT.Functions.Empty(oDCDateRowSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("Using Default parameters");
            oDCDateRowSLE.Buffer = "6";
        }
        if (XSharp.RT.Functions.Empty(oDCDateColSLE.Buffer))
        {
            oDCDateColSLE.Buffer = "70";
        }
        if (XSharp.RT.Functions.Empty(oDCPayeeRowSLE.Buffer))
        {
            oDCPayeeRowSLE.Buffer = "9";
        }
        if (XSharp.RT.Functions.Empty(oDCPayeeColSLE.Buffer))
        {
            oDCPayeeColSLE.Buffer = "15";
        }
        if (XSharp.RT.Functions.Empty(oDCAmtRowSLE.Buffer))
        {
            oDCAmtRowSLE.Buffer = "9";
        }
        if (XSharp.RT.Functions.Empty(oDCAmtColSLE.Buffer))
        {
            oDCAmtColSLE.Buffer = "70";
        }
        if (XSharp.RT.Functions.Empty(oDCSpellRowSLE.Buffer))
        {
            oDCSpellRowSLE.Buffer = "11";
        }
        if (XSharp.RT.Functions.Empty(oDCSpellColSLE.Buffer))
        {
            oDCSpellColSLE.Buffer = "10";
        }
        if (XSharp.RT.Functions.Empty(oDCMemRowSLE.Buffer))
        {
            oDCMemRowSLE.Buffer = "20";
        }
        if (XSharp.RT.Functions.Empty(oDCMemColSLE.Buffer))
        {
            oDCMemColSLE.Buffer = "10";
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Update and Save method for the data entry screen
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        // Val turns each text field into a number for the parent. An empty field, such as a
        // disabled pair, is stored as 0.
        XSharp.RT.Functions.IVarPut(oParentWD, "CheckRow", XSharp.RT.Functions.Val((string)oDCCheckRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "CheckCol", XSharp.RT.Functions.Val((string)oDCCheckColSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "DateRow", XSharp.RT.Functions.Val((string)oDCDateRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "DateCol", XSharp.RT.Functions.Val((string)oDCDateColSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "PayeeRow", XSharp.RT.Functions.Val((string)oDCPayeeRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "PayeeCol", XSharp.RT.Functions.Val((string)oDCPayeeColSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "AmtRow", XSharp.RT.Functions.Val((string)oDCAmtRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "AmtCol", XSharp.RT.Functions.Val((string)oDCAmtColSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "SpellRow", XSharp.RT.Functions.Val((string)oDCSpellRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "SpellCol", XSharp.RT.Functions.Val((string)oDCSpellColSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "SignRow", XSharp.RT.Functions.Val((string)oDCSignRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "SignCol", XSharp.RT.Functions.Val((string)oDCSignColSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "MemRow", XSharp.RT.Functions.Val((string)oDCMemRowSLE.Buffer));
        XSharp.RT.Functions.IVarPut(oParentWD, "MemCol", XSharp.RT.Functions.Val((string)oDCMemColSLE.Buffer));

        // The checkbox states are passed to the parent as they are, alongside the numeric
        // positions.
        XSharp.RT.Functions.IVarPut(oParentWD, "CheckNumPrint", oDCCheckNoCBX.Checked);
        XSharp.RT.Functions.IVarPut(oParentWD, "FieldLblPrint", oDCFieldCBX.Checked);
        XSharp.RT.Functions.IVarPut(oParentWD, "AddressPrint", oDCAddressCBX.Checked);
        XSharp.RT.Functions.IVarPut(oParentWD, "ThreePartPrint", oDCThreePartCBX.Checked);

        // SavePrnParams builds its string from the text fields, not from the parent values just
        // written, and then the window closes.
        SavePrnParams();
        CloseWindow();
        return __Usual._NIL;
    }

    //-----------------Save Parameters------------------------------
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SavePrnParams(params __Usual[] args)
    {
        // Builds a string of seven "row,col" pairs separated by single spaces, each value
        // right-aligned to six characters. For example, date row 6 and column 70 give "     6,
        // 70". The pairs run in the order date, payee, amount, spelled amount, signature, memo,
        // check number.
        string cParam = "";

        cParam = XSharp.RT.Functions.PadL(oDCDateRowSLE.Buffer, 6, " ") + "," + XSharp.RT.Functions.PadL(oDCDateColSLE.Buffer, 6, " ");
        cParam += XSharp.Core.Functions.Space(1) + XSharp.RT.Functions.PadL(oDCPayeeRowSLE.Buffer, 6, " ") + ",";
        cParam += XSharp.RT.Functions.PadL(oDCPayeeColSLE.Buffer, 6, " ");
        cParam += XSharp.Core.Functions.Space(1) + XSharp.RT.Functions.PadL(oDCAmtRowSLE.Buffer, 6, " ") + "," + XSharp.RT.Functions.PadL(oDCAmtColSLE.Buffer, 6, " ");
        cParam += XSharp.Core.Functions.Space(1) + XSharp.RT.Functions.PadL(oDCSpellRowSLE.Buffer, 6, " ") + ",";
        cParam += XSharp.RT.Functions.PadL(oDCSpellColSLE.Buffer, 6, " ");
        cParam += XSharp.Core.Functions.Space(1) + XSharp.RT.Functions.PadL(oDCSignRowSLE.Buffer, 6, " ") + ",";
        cParam += XSharp.RT.Functions.PadL(oDCSignColSLE.Buffer, 6, " ");
        cParam += XSharp.Core.Functions.Space(1) + XSharp.RT.Functions.PadL(oDCMemRowSLE.Buffer, 6, " ") + ",";
        cParam += XSharp.RT.Functions.PadL(oDCMemColSLE.Buffer, 6, " ");
        cParam += XSharp.Core.Functions.Space(1) + XSharp.RT.Functions.PadL(oDCCheckRowSLE.Buffer, 6, " ") + ",";
        cParam += XSharp.RT.Functions.PadL(oDCCheckColSLE.Buffer, 6, " ");
        // The flags come last, one XLtoC result each, in the order check number, field label,
        // three-part, address. This order differs from the one used in SaveEdits, so anything that
        // reads the string back must follow this order.
        cParam += XSharp.Core.Functions.Space(1) + ZipCodes.Functions.XLtoC((bool)oDCCheckNoCBX.Checked) + ZipCodes.Functions.XLtoC((bool)oDCFieldCBX.Checked);
        cParam += ZipCodes.Functions.XLtoC((bool)oDCThreePartCBX.Checked) + ZipCodes.Functions.XLtoC((bool)oDCAddressCBX.Checked);

        // The record is locked before the field is written and then unlocked with a commit, so the
        // new string is stored in one locked update.
        oGlaKsh.RecLock();
        oGlaKsh.FIELDPUT(FormFieldSymbols._fparams, cParam);
        oGlaKsh.RecUnLockCommit();
        return __Usual._NIL;
    }
}
