/*
 * Drives the person record edit window through showing, saving and closing. Before the window
 * shows, it opens the data files, fills the controls, enables, hides or removes fields and tabs,
 * and tells the parent window an edit is open. On exit it closes the data servers it holds and
 * tells the parent the edit is over. UpdateButtons labels the sub-record buttons with counts read
 * from the parent window, and XValidFields runs the save checks on names, email opt-out and
 * seasonal dates. SkipEdit on the first tab page is set to true in XPreShow and back to false in
 * XPostShow, so XPreShow must run first.
 */
using System;
using System.Collections.Generic;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using Usual = XSharp.__Usual;
using Float = XSharp.__Float;

public partial class CamMasRecord : CamRecordMain
{
    /// <summary>
    /// Relabels each sub-record push button from counts and tooltips stored on the parent window.
    /// When ContCnt is 7, Str2 formats it three wide as "  7", LTrim removes the spaces, and the
    /// caption becomes "Receipts (7)". When a count is zero or less, the button gets its fixed
    /// caption and tooltip instead.
    /// </summary>
    public virtual Usual UpdateButtons(params Usual[] x)
    {
        int y = (x == null ? 0 : x.Length);
        // Takes the first argument if one was passed, otherwise NIL.
        Usual oParact = ((y >= 1) ? x[0] : Usual._NIL);
        if (IVarGet(oParentWD, "ContCnt") > 0)
        {
            oCCPBDonor.Caption = ("Receipts (" + LTrim(Str2((Float)IVarGet(oParentWD, "ContCnt"), 3u)) + ")");
            oCCPBDonor.ToolTipText = IVarGet(oParentWD, "ContToolTip");
        }
        else
        {
            oCCPBDonor.Caption = "Receipts";
            oCCPBDonor.ToolTipText = "Receipts and political contributions.";
        }
        if (IVarGet(oParentWD, "DisbCnt") > 0)
        {
            oCCPBExpense.Caption = ("Payments (" + LTrim(Str2((Float)IVarGet(oParentWD, "DisbCnt"), 3u)) + ")");
            oCCPBExpense.ToolTipText = IVarGet(oParentWD, "DisbToolTip");
        }
        else
        {
            oCCPBExpense.Caption = "Payments";
            oCCPBExpense.ToolTipText = "Monetary and political disbursements made to this person.";
        }
        if (IVarGet(oParentWD, "ListCnt") > 0)
        {
            oCCPBList.Caption = ("Lists (" + LTrim(Str2((Float)IVarGet(oParentWD, "ListCnt"), 3u)) + ")");
            oCCPBList.ToolTipText = IVarGet(oParentWD, "ListToolTip");
        }
        else
        {
            oCCPBList.Caption = "Lists";
            oCCPBList.ToolTipText = "List codes and dates.";
        }
        if (IVarGet(oParentWD, "WorkCnt") > 0)
        {
            oCCPBWorker.Caption = ("Worker (" + LTrim(Str2((Float)IVarGet(oParentWD, "WorkCnt"), 3u)) + ")");
            oCCPBWorker.ToolTipText = IVarGet(oParentWD, "WorkToolTip");
        }
        else
        {
            oCCPBWorker.Caption = "Worker Entries";
            oCCPBWorker.ToolTipText = "Worker codes and dates.";
        }
        if (IVarGet(oParentWD, "ItemCnt") > 0)
        {
            oCCPBItem.Caption = ("Items (" + LTrim(Str2((Float)IVarGet(oParentWD, "ItemCnt"), 3u)) + ")");
            oCCPBItem.ToolTipText = IVarGet(oParentWD, "ItemToolTip");
        }
        else
        {
            oCCPBItem.Caption = "Items";
            oCCPBItem.ToolTipText = "Items, quantities and dates.";
        }
        if (IVarGet(oParentWD, "VotrCnt") > 0)
        {
            oCCPBContact.Caption = ("Contacts (" + LTrim(Str2((Float)IVarGet(oParentWD, "VotrCnt"), 3u)) + ")");
            oCCPBContact.ToolTipText = IVarGet(oParentWD, "VotrToolTip");
        }
        else
        {
            oCCPBContact.Caption = "Contacts";
            oCCPBContact.ToolTipText = "Contact codes and dates";
        }
        // The parent must be a CamRecordMain or a CallingWindow for affiliate links to apply. For
        // any other parent the button is disabled and its caption is left as it was. For those two
        // parents the caption is set, but the tooltip is never changed.
        if (!IsInstanceOf(oParentWD, (string)SymbolTable._camrecordmain) && !IsInstanceOf(oParentWD, (string)SymbolTable._callingwindow))
        {
            oCCPBLink.Disable();
        }
        else
        {
            if (IVarGet(oParentWD, "LinkCnt") > 0)
            {
                oCCPBLink.Caption = ("Affiliates (" + LTrim(Str2((Float)IVarGet(oParentWD, "LinkCnt"), 3u)) + ")");
            }
            else
            {
                oCCPBLink.Caption = "Affiliates";
            }
        }
        return Usual._NIL;
    }

    /// <summary>
    /// Reads the three date-of-birth edit buffers on the second tab page. It maps a three-letter
    /// month abbreviation to a two-digit string, so "Mar" becomes "03". Text matching none of the
    /// twelve abbreviations leaves cHold empty.
    /// </summary>
    public virtual Usual XCheckDOB(params Usual[] x)
    {
        string cMonth = "";
        string cHold = "";
        string cDay = "";
        {
            cMonth = (string)IVarGet(oTPTABMAS2.MonthSLE, "Buffer");
            cHold = Space(0);
            if (__StringEquals(cMonth, "Jan"))
            {
                cHold = "01";
            }
            else if (__StringEquals(cMonth, "Feb"))
            {
                cHold = "02";
            }
            else if (__StringEquals(cMonth, "Mar"))
            {
                cHold = "03";
            }
            else if (__StringEquals(cMonth, "Apr"))
            {
                cHold = "04";
            }
            else if (__StringEquals(cMonth, "May"))
            {
                cHold = "05";
            }
            else if (__StringEquals(cMonth, "Jun"))
            {
                cHold = "06";
            }
            else if (__StringEquals(cMonth, "Jul"))
            {
                cHold = "07";
            }
            else if (__StringEquals(cMonth, "Aug"))
            {
                cHold = "08";
            }
            else if (__StringEquals(cMonth, "Sep"))
            {
                cHold = "09";
            }
            else if (__StringEquals(cMonth, "Oct"))
            {
                cHold = "10";
            }
            else if (__StringEquals(cMonth, "Nov"))
            {
                cHold = "11";
            }
            else if (__StringEquals(cMonth, "Dec"))
            {
                cHold = "12";
            }
            // From here on, cMonth holds the year text, not the month.
            cMonth = (string)IVarGet(oTPTABMAS2.YearSLE, "Buffer");
            cDay = (string)IVarGet(oTPTABMAS2.DaySLE, "Buffer");
            if (!Empty(cDay))
            {
                // Left-pads a one-digit day with a zero, so "5" becomes "05". A day that is
                // already two characters stays as it is.
                cDay = PadL(cDay, 2, "0");
            }
            if (!Empty(cMonth) && !Empty(cDay))
            {
                if (Empty(cHold) && !Empty(cDay))
                {
                }
            }
        }
        return true;
    }

    public override Usual XPostShow(params Usual[] x)
    {
        // XPreShow sets this to true while the controls are filled. Clearing it here once the
        // window is shown lets edits on the first tab page be handled again.
        oTPTABMAS1.SkipEdit = false;
        return true;
    }

    public override Usual XPreShow(params Usual[] x)
    {
        // Takes the single character at position 27 of the client settings field. The county
        // control is shown only when that character occurs in "YX".
        lCountyShow = Instr(SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fudfclnt), 27u, 1u), "YX");
        // If the files cannot be opened, returning false stops the window from being shown, and
        // none of the setup below runs.
        if (!OpenFiles())
        {
            return false;
        }
        else
        {
            // Setting SkipEdit to true before FillControls keeps the first tab page from treating
            // the filled-in values as user edits.
            oTPTABMAS1.SkipEdit = true;
            FillControls();
            // The candidate fields are disabled only when neither the federal nor the state box is
            // checked after filling.
            if (IVarGet(oTPTABMAS3.FedCBX, "Checked") == false && IVarGet(oTPTABMAS3.StateCBX, "Checked") == false)
            {
                __InternalSend(oTPTABMAS3.CandIDSLE, "Disable");
                __InternalSend(oTPTABMAS3.OfficeSLE, "Disable");
                __InternalSend(oTPTABMAS3.DistrictSLE, "Disable");
                __InternalSend(oTPTABMAS3.JurisSLE, "Disable");
                __InternalSend(oTPTABMAS3.CandStSLE, "Disable");
                __InternalSend(oTPTABMAS3.OpposeCBX, "Disable");
            }
            // In any edit mode other than zero, the account number field is disabled.
            if (nEditMode != 0)
            {
                __InternalSend(oTPTABMAS1.AccSLE, "Disable");
            }
            __InternalSend(oTPTABMAS1.PrefixSLE, "SetFocus");
            if (ZipCodes.Functions.XBranchSingle())
            {
                __InternalSend(oTPTABMAS2.BranchSLE, "Hide");
            }
            // Keeps the third tab only when the global committee type string is found within
            // "NFOYS". Otherwise that tab is removed from the tab control.
            if (Instr(ZipCodes.Functions.GLOcCMTETYPE, "NFOYS") == false)
            {
                oDCTABCONTROL.DeleteTab(SymbolTable._tabmas3);
            }
            // The greeting and spouse checkboxes on the second tab are disabled while their
            // matching text fields on the first tab are empty.
            if (Empty(IVarGet(oTPTABMAS1.GreetingSLE, "CurrentText")))
            {
                __InternalSend(oTPTABMAS2.GreetingCBX, "Disable");
            }
            if (Empty(IVarGet(oTPTABMAS1.SpouseSLE, "CurrentText")))
            {
                __InternalSend(oTPTABMAS2.SpouseCBX, "Disable");
            }
            // When there is no occupation code but there is free-text occupation, the window opens
            // in free-text mode with the code box unchecked. In every other case, including both
            // fields empty, it opens in code mode.
            if (Empty(IVarGet(oTPTABMAS1.OccuSLE, "Buffer")) && !Empty(IVarGet(oTPTABMAS1.OccupationSLE, "Buffer")))
            {
                IVarPut(oTPTABMAS1.OccCodeCBX, "Checked", false);
                __InternalSend(oTPTABMAS1.OccuSLE, "Disable");
                __InternalSend(oTPTABMAS1.OccuDSLE, "Hide");
                __InternalSend(oTPTABMAS1.OccupationSLE, "Show");
            }
            else
            {
                IVarPut(oTPTABMAS1.OccCodeCBX, "Checked", true);
                __InternalSend(oTPTABMAS1.OccuSLE, "Enable");
                __InternalSend(oTPTABMAS1.OccuDSLE, "Show");
                __InternalSend(oTPTABMAS1.OccupationSLE, "Hide");
            }
            if (lCountyShow)
            {
                __InternalSend(oTPTABMAS1.FxCounty, "Show");
            }
            else
            {
                __InternalSend(oTPTABMAS1.FxCounty, "Hide");
            }
            MakeFullName();
            // Marks the parent as having an open edit and calls EnableDisableSearch with 1.
            // XWindowAxit undoes this with EditOpen set to 0 and argument 2.
            IVarPut(oParentWD, "EditOpen", 1);
            __InternalSend(oParentWD, "EnableDisableSearch", 1);
            ReNewWindow();
            IVarPut(oParentWD, "Pointer", new Pointer(6));
            IVarPut(oTPTABMASNOTE.NoteMLE, "Selection", new Selection(12, 12));
            return true;
        }
    }

    /// <summary>
    /// Runs the checks needed before a record is saved. At the first failure it shows a message,
    /// usually moves focus to the failing field, and returns false. It returns true only when every
    /// check passes.
    /// </summary>
    public virtual Usual XValidFields(params Usual[] x)
    {
        string cHoldEmail = "";
        if (XCheckDOB() == false)
        {
            ZipCodes.Functions.MsgBox("Invalid Date", "Invalid");
            return false;
        }
        else
        {
            // A last name is required unless character 18 of the client settings field is "Y".
            // With that setting, a missing last name is accepted only if a first name is present.
            // Either failure switches to the first tab before giving the message.
            if (Empty(IVarGet(oTPTABMAS1.LNameSLE, "Buffer")))
            {
                if (SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fudfclnt), 18u, 1u) != "Y")
                {
                    if ((oDCTABCONTROL.SelectedTab != SymbolTable._tabmas1))
                    {
                        oDCTABCONTROL.SelectTab(SymbolTable._tabmas1);
                    }
                    ZipCodes.Functions.MsgBox("To save a record, you must at least enter the last name.", "Missing Last Name");
                    __InternalSend(oTPTABMAS1.LNameSLE, "SetFocus");
                    return false;
                }
                else if (Empty(IVarGet(oTPTABMAS1.FNameSLE, "Buffer")))
                {
                    if ((oDCTABCONTROL.SelectedTab != SymbolTable._tabmas1))
                    {
                        oDCTABCONTROL.SelectTab(SymbolTable._tabmas1);
                    }
                    ZipCodes.Functions.MsgBox("To save a record, you must at least enter the first name.", "Missing First Name");
                    __InternalSend(oTPTABMAS1.FNameSLE, "SetFocus");
                    return false;
                }
            }
            // Applies when the record was loaded as opted out of email but the opt-out box is now
            // unchecked. The message adds the opt-out date when EmailOE is not empty. That date is
            // read from its first eight characters as a YYYYMMDD stamp. When the string is longer
            // than ten characters, the message also adds the address, taken from character 11
            // onward.
            if (oTPTABMAS1.NoEmail == true && IVarGet(oTPTABMAS1.NoEmailCBX, "Checked") == false)
            {
                cHoldEmail = "You have UN-checked the email opt-out box for a person who opted out of receiving email";
                if (Empty(oTPTABMAS1.EmailOE))
                {
                    cHoldEmail += ".";
                }
                else
                {
                    cHoldEmail = cHoldEmail + " on " + DToC(SToD(SubStr3((string)oTPTABMAS1.EmailOE, 1u, 8u))) + ".";
                    if (SLen((string)oTPTABMAS1.EmailOE) > 10)
                    {
                        cHoldEmail = cHoldEmail + "  The email address was " + AllTrim(SubStr2((string)oTPTABMAS1.EmailOE, 11u)) + ".";
                    }
                }
                cHoldEmail += "\r\n\r\nARE YOU SURE this is what you want to do? ";
                // Answering No puts the checkbox back, resets the email controls through
                // EnableDisableEmails(0), and stops the save.
                if (ZipCodes.Functions.YesNoBox(cHoldEmail, "Previously Marked for Email opt-out") == false)
                {
                    IVarPut(oTPTABMAS1.NoEmailCBX, "Checked", true);
                    oTPTABMAS1.EnableDisableEmails(0);
                    return false;
                }
                // Once the user confirms, the stored opt-out stamp is cleared.
                if (!Empty(oTPTABMAS1.EmailOE))
                {
                    oTPTABMAS1.EmailOE = Space(0);
                }
            }
            // The seasonal date check runs only when the secondary address buffer matches "Home"
            // by X# inexact comparison. It fails when exactly one of the two month fields is
            // filled. Both empty or both filled passes. Focus is moved to the first month field
            // only when that field is the empty one.
            if (Usual.__InexactEquals(IVarGet(oTPTABMAS1.SecondaryHWSLE, "Buffer"), "Home"))
            {
                if (Empty(IVarGet(oTPTABMAS2.Month1SLE, "Buffer")) && !Empty(IVarGet(oTPTABMAS2.Month2SLE, "Buffer")))
                {
                    ZipCodes.Functions.MsgBox("Both seasonal dates must be completed if you wish to use this feature.", "Incomplete Seasonal Date");
                    __InternalSend(oTPTABMAS2.Month1SLE, "SetFocus");
                    return false;
                }
                else if (Empty(IVarGet(oTPTABMAS2.Month2SLE, "Buffer")) && !Empty(IVarGet(oTPTABMAS2.Month1SLE, "Buffer")))
                {
                    ZipCodes.Functions.MsgBox("Both seasonal dates must be completed if you wish to use this feature.", "Incomplete Seasonal Date");
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Closes each data server field that is not null, then closes the details dialog if one
    /// exists. Finally it tells the parent the edit is over.
    /// </summary>
    public override Usual XWindowAxit(params Usual[] x)
    {
        // The master server is left open when lActionCall is set.
        if (!lActionCall && oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvZipKsh != null)
        {
            oIvZipKsh.Close();
        }
        if (oIvDocKsh != null)
        {
            oIvDocKsh.Close();
        }
        if (oIvNotePad != null)
        {
            oIvNotePad.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        if (oIvIopnKsh != null)
        {
            oIvIopnKsh.Close();
        }
        if (oIvLinkKsh != null)
        {
            oIvLinkKsh.Close();
        }
        if (oIvDocKsh != null)
        {
            oIvDocKsh.Close();
        }
        if (oIvSocial != null)
        {
            oIvSocial.Close();
        }
        if (oDetailsDiag != null)
        {
            oDetailsDiag.CloseWindow();
        }
        IVarPut(oParentWD, "EditOpen", 0);
        __InternalSend(oParentWD, "EnableDisableSearch", 2);
        return Usual._NIL;
    }

    private Usual ReadFxHelp()
    {
        return HelpText;
    }

    private Usual ReadPhoneDesc1()
    {
        return cPhone1;
    }

    private Usual ReadPhoneDesc2()
    {
        return cPhone2;
    }

    private Usual ReadPhoneDesc3()
    {
        return cPhone3;
    }

    private Usual ReadTabMas1()
    {
        return oTPTABMAS1;
    }

    private Usual ReadTabMas2()
    {
        return oTPTABMAS2;
    }

    private Usual ReadTabMas3()
    {
        return oTPTABMAS3;
    }

    /// <summary>
    /// Stores the value passed in as the note tab page and returns it, so reading the indexer also
    /// assigns oTPTABMASNOTE.
    /// </summary>
    private Usual ReadTabMasNote(Usual oValue)
    {
        return (oTPTABMASNOTE = (TabMasNote)Usual.ToObject(oValue));
    }

    public virtual Usual CapFixed
    {
        get
        {
            return cCapFixed;
        }
        set
        {
            // The value is cast to string before it is stored in the field.
            string cCapFixed = (string)value;
            this.cCapFixed = cCapFixed;
        }
    }

    public virtual Usual TemAccNo
    {
        get
        {
            return nTemAccNo;
        }
        set
        {
            // The value is cast to uint before it is stored. Negative or non-integral values do
            // not survive that cast unchanged.
            uint nTemAccNo = (uint)value;
            this.nTemAccNo = nTemAccNo;
        }
    }

    public virtual Usual FxHelp
    {
        get
        {
            return ReadFxHelp();
        }
    }

    public virtual Usual PhoneDesc1
    {
        get
        {
            return ReadPhoneDesc1();
        }
    }

    public virtual Usual PhoneDesc2
    {
        get
        {
            return ReadPhoneDesc2();
        }
    }

    public virtual Usual PhoneDesc3
    {
        get
        {
            return ReadPhoneDesc3();
        }
    }

    public virtual Usual TabMas1
    {
        get
        {
            return ReadTabMas1();
        }
    }

    public virtual Usual TabMas2
    {
        get
        {
            return ReadTabMas2();
        }
    }

    public virtual Usual TabMas3
    {
        get
        {
            return ReadTabMas3();
        }
    }

    /// <summary>
    /// Indexer with the name TabMasNote. Getting it with an argument replaces the note tab page
    /// field through ReadTabMasNote.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("TabMasNote")]
    public virtual Usual this[Usual oValue]
    {
        get
        {
            return ReadTabMasNote(oValue);
        }
    }

    /// <summary>
    /// These static name strings are shared by every instance of the class, not kept per record
    /// window.
    /// </summary>
    internal static string LastName = "";

    internal static string ComposedName = "";

    internal static string NamePrefix = "";

    internal static string NameSuffix = "";

    internal static string Greeting = "";

    internal static string SpouseName = "";
}
