using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class ContCodeWindow : CodeCodeWindow
{
    protected XDonorSLE oDCItemCSLE;
    protected XDescControl oDCItemDSLE;
    protected XTextSLE oDCCodeSLE;
    protected XTextSLE oDCDescSLE;
    protected XCategorySLE oDCCatSLE;
    protected XDescControl oDCCatDSLE;
    protected XGLAcctSLE oDCRevSLE;
    protected XDescControl oDCRevDSLE;
    protected XDateSLE oDCEvDateSLE;
    protected XCheckBox10  oDCJointCBX;
    protected XClientNameSLE oDCPacNameSLE;
    protected XArraySLE oDCActivitySLE;
    protected XNumberSLE oDCFedShareSLE;
    protected XArraySLE oDCRatioCodeSLE;
    protected XFixedText oDCCodeFx;
    protected XFixedText oDCDescFx;
    protected VO.FixedText      oDCCatFx;
    protected VO.FixedText      oDCEvDateFx;
    protected VO.FixedText      oDCAccountFx;
    protected XFixedText10 oDCActivityFx;
    protected XFixedText10 oDCFedShareFx;
    protected XFixedText10 oDCRationCdFx;
    protected XGroupBox oDCGroupBox1;
    protected XPushButton oCCPBDisplay;
    protected XPushButton oCCPBEdit;
    protected XPushButton oCCPBSaveNew;
    protected XPushButton oCCPBDelete;
    protected XPushButton oCCPBCancelAbort;
    protected XHelpText oDCFxHelp;
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCNameFx;
    protected VO.FixedText      oDCFedPctFx;
    protected VO.PushButton     oCCPBGroups;

    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        VO.Control oControl = null;

        if (__Usual.ToObject(oControlEvent) != null)
        {
            oControl = (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }

        base.ButtonClick(oControlEvent);

        if ((bool)SkipEdit)
        {
            return __Usual._NIL;
        }

        if ((__Symbol)oControl.NameSym == SymbolTable._jointcbx)
        {
            if (oDCJointCBX.Checked == true)
            {
                oDCPacNameSLE.Enable();
            }
            else
            {
                oDCPacNameSLE.Disable();
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        object oControl = null;

        if (__Usual.ToObject(oControlEvent) != null)
        {
            oControl = __Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
        }

        base.EditChange(oControlEvent);

        if (lSkipEdit)
        {
            return __Usual._NIL;
        }

        if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._itemcsle)
        {
            cRCode = (string)oDCItemCSLE.CurrentText;
            cRDesc = (string)oDCItemDSLE.CurrentText;
            if (!Empty(oDCItemCSLE.Buffer))
            {
                oCCPBEdit.Enable();
                ResetGroups();
                oCCPBGroups.Caption = cGroupCaption;
                oCCPBGroups.ToolTipText = cGroupToolTip;

                oDCCatSLE.Buffer    = Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fcat);
                oDCEvDateSLE.Buffer = Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fdate);
                oDCRevSLE.Buffer    = Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._facct);
                oDCJointCBX.Checked = __StringEquals(SubStr3((string)Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fextra), 1, 1), "X");
                if (__Usual.__InexactEquals(oDCJointCBX.Checked, true))
                {
                    oDCPacNameSLE.HintText   = "2";
                    oDCPacNameSLE.ClientNo = Val((string)Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fprog));
                }
                else
                {
                    oDCPacNameSLE.ClientNo = 0;
                }

                __Array aActivities = (__Array)oDCActivitySLE.RefArray;
                for (uint i = 1; i <= ALen(aActivities); i++)
                {
                    if (__Usual.__InexactEquals(aActivities[(int)i - 1, 0], Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fstype)))
                    {
                        oDCActivitySLE.ArrayIdx = i;
                        break;
                    }
                }
                oDCFedShareSLE.Buffer = Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fshare);

                __Array aRatios = (__Array)oDCRatioCodeSLE.TheArray;
                for (uint i = 1; i <= ALen(aRatios); i++)
                {
                    if (__Usual.__InexactEquals(SubStr3((string)aRatios[(int)i - 1], 1, 1), Send(oDCItemCSLE.IvServer, "FIELDGET", SymbolTable._fratiocd)))
                    {
                        oDCRatioCodeSLE.ArrayIdx = i;
                        break;
                    }
                }

                if (lGroups)
                {
                    //reset groups assignments.
                    ResetGroups();
                    oCCPBGroups.Caption = cGroupCaption;
                    oCCPBGroups.ToolTipText = cGroupToolTip;
                }
            }
            else
            {
                oCCPBEdit.Disable();
                oCCPBGroups.Disable();
            }
        }

        if ((__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._codesle || (__Symbol)IVarGet(oControl, "NameSym") == SymbolTable._descsle)
        {
            if (!Empty(oDCCodeSLE.Buffer) && !Empty(oDCDescSLE.Buffer))
            {
                oCCPBGroups.Enable();
                oCCPBSaveNew.Enable();
                lCanSave = true;
                if (nDisabled == 0)
                {
                    this.EnableDisableControls(1);
                }
            }
        }
        return __Usual._NIL;
    }

    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        VO.Control oControl = null;

        if (__Usual.ToObject(oEditFocusChangeEvent) != null)
        {
            oControl = (VO.Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
        }
        base.EditFocusChange(oEditFocusChangeEvent);     // Execute Base Class

        if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
            {
                cRCode = (string)oDCItemCSLE.Buffer;
            }
            else if ((__Symbol)oControl.NameSym == SymbolTable._codesle)
            {
                cRCode = (string)oDCCodeSLE.Buffer;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The EnableDisableControls method.
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            oDCCatSLE.Disable();
            oDCCatDSLE.Disable();
            oDCEvDateSLE.Disable();
            oDCRevSLE.Disable();
            oDCRevDSLE.Disable();
            oDCActivitySLE.Disable();
            oDCFedShareSLE.Disable();
            oDCRatioCodeSLE.Disable();
            oDCJointCBX.Disable();
            oDCPacNameSLE.Disable();
        }
        else
        {
            oDCCatSLE.Enable();
            oDCCatDSLE.Enable();
            oDCEvDateSLE.Enable();
            oDCRevSLE.Enable();
            oDCRevDSLE.Enable();
            oDCActivitySLE.Enable();
            oDCFedShareSLE.Enable();
            oDCRatioCodeSLE.Enable();
            oDCJointCBX.Enable();
            if (oDCJointCBX.Checked == true)
            {
                oDCPacNameSLE.Enable();
            }
            else
            {
                oDCPacNameSLE.Disable();
            }
        }
        nDisabled = (byte)nParAct;
        return __Usual._NIL;
    }

    /// <summary>
    /// The PBEdit method.
    /// </summary>
    public virtual __Usual PBEdit(params __Usual[] args)
    {
        oCCPBSaveNew.Caption = "Save";
        lCanSave = true;
        oCCPBEdit.Disable();
        oCCPBDisplay.Disable();
        oCCPBGroups.Enable();

        oDCCodeSLE.Buffer = oDCItemCSLE.Buffer;
        cRCode = (string)oDCCodeSLE.Buffer;

        oDCDescSLE.Buffer = oDCItemDSLE.Buffer;

        oIvServer.SetOrder("CODE");
        if (!(bool)oIvServer.Seek((__Usual)"C" + oDCCodeSLE.Buffer))
        {
            MsgBox("You're trying to edit an existing code that the system can't find.  This might be an indexing problem.  Run File Reorganization.  If the problem persists, call technical support.", "File Problem");
            return __Usual._NIL;
        }

        oDCItemDSLE.Hide();
        oDCItemCSLE.Hide();
        oDCCodeSLE.Show();
        oDCCodeSLE.Disable();
        this.Caption = (__Usual)(cCaption + ": ") + oDCCodeSLE.Buffer;
        oDCDescSLE.Show();

        EnableDisableControls(1);
        oDCDescSLE.SetFocus();
        nEditMode = 1;
        return __Usual._NIL;
    }

    /// <summary>
    /// The PBGroups method.
    /// </summary>
    public override __Usual PBGroups(params __Usual[] args)
    {
        uint i = 1;
        string cSortedGroups = "";

        base.PBGroups();

        // enable SAVE button
        if (lGroupsChanged)
        {
            oCCPBSaveNew.Enable();

            // reset groups button caption and tooltip
            uint nActiveGroups = ALen(aGroups);

            for (i = 1; i <= ALen(aGroups); i++)
            {
                if (__Usual.__InexactEquals(aGroups[(int)i - 1, 4], "*"))
                {
                    nActiveGroups--;
                }
                else
                {
                    if (cSortedGroups.Length > 0)
                    {
                        cSortedGroups = cSortedGroups + ", " + RTrim((string)aGroups[(int)i - 1, 0]);
                    }
                    else
                    {
                        cSortedGroups = RTrim((string)aGroups[(int)i - 1, 0]);
                    }
                }
            }
            if (nActiveGroups == 0)
            {
                oCCPBGroups.Caption = "Groups";
                oCCPBGroups.ToolTipText = "No group memberships assigned.  Go here to assign a group.";
            }
            else
            {
                oCCPBGroups.Caption = "Groups (" + LTrim(Str2(nActiveGroups, 3)) + ")";
                oCCPBGroups.ToolTipText = "Group Assignments: " + cSortedGroups;
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The PBSaveNew method.
    /// </summary>
    public virtual __Usual PBSaveNew(params __Usual[] args)
    {
        if (lCanSave)
        {
            if ((bool)SaveEdits())
            {
                RenewWindow();
            }
        }
        else
        {
            RenewWindow();
            nEditMode = 0;
            oDCItemDSLE.Hide();
            oDCItemCSLE.Hide();
            oDCCodeSLE.Enable();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            oCCPBSaveNew.Caption = "Save";
            oCCPBSaveNew.Disable();
            this.Caption = cRCaption;
            oDCCodeSLE.SetFocus();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The PostInit method.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        sCaseLine = SymbolTable._contribution;
        cRCaption = (string)this.Caption;
        cCodOrder = "ContCode";
        cCodesTip = "C";

        oDCItemCSLE.DescControl = oDCItemDSLE;
        oDCItemCSLE.Buffer = Space(0);
        oDCCodeSLE.Buffer = Space(0);
        oDCDescSLE.Buffer = Space(0);
        oDCCatFx.CurrentText = GLOcSCHFORM;

        oDCCatSLE.DescControl = oDCCatDSLE;
        oDCCatSLE.Buffer = Space(0);
        oDCCatSLE.ParentFx = oDCFxHelp;
        oDCCatSLE.ParentMs = "Enter the default " + Upper(GLOcSCHFORM) + " for this activity.  Hit <F3> to SEARCH.";
        oDCEvDateSLE.Buffer = CToD(Space(10));
        oDCEvDateSLE.ParentFx = oDCFxHelp;
        oDCEvDateSLE.ParentMs = "If this code refers to a specific event, enter the date of that event.";
        oDCRevSLE.DescControl = oDCRevDSLE;
        oDCRevSLE.Buffer = Space(0);
        oDCRevSLE.ParentFx = oDCFxHelp;
        oDCRevSLE.ParentMs = (__Usual)"Enter the default revenue code for this activity.  Hit <F3> to SEARCH.  If you leave it blank, it will default to " + GLOoIVBRANCH.FIELDGET(SymbolTable._f20rev) + (__Usual)", which has been set up as your default revenue code.";

        oDCFedShareSLE.Buffer = 0;
        oDCFedShareSLE.ParentFx = oDCFxHelp;
        oDCFedShareSLE.ParentMs = "Enter the Federal share for this activity.  NOTE: Unless you report joint federal/non-federal activity on FEC Form 3X, This doesn't apply to you.";

        oDCActivitySLE.Buffer = Space(0);
        oDCActivitySLE.TheArray = new __Array(new __Usual[] { Space(1), "Administrative", "Direct Candidate Support", "Exempt Activities", "Fund-Raising", "Public Communications", "Generic Voter Drive" });
        oDCActivitySLE.RefArray = new __Array(new __Usual[] {
            new __Array(new __Usual[] { Space(1), Space(1) }),
            new __Array(new __Usual[] { "AD", "Administrative" }),
            new __Array(new __Usual[] { "DC", "Direct Candidate Support" }),
            new __Array(new __Usual[] { "EA", "Exempt Activities" }),
            new __Array(new __Usual[] { "DF", "Fund-Raising" }),
            new __Array(new __Usual[] { "PC", "Public Communications" }),
            new __Array(new __Usual[] { "GV", "Generic Voter Drive" }) });

        oDCActivitySLE.Editable = false;
        oDCActivitySLE.ParentFx = oDCFxHelp;
        oDCActivitySLE.ParentMs = "Enter (A)dministrative, (D)irect Candidate Support, (E)xempt Activities, (F)und-Raising, (P)ublic Communications, or (G)eneric Voter Drive.  NOTE: Unless you report joint federal/non-federal activity on FEC Form 3X, This doesn't apply to you.";

        oDCRatioCodeSLE.Buffer = Space(0);
        oDCRatioCodeSLE.TheArray = new __Array(new __Usual[] { "", "New", "Revised", "Same as Previously Reported" });

        oDCRatioCodeSLE.Editable = false;
        oDCRatioCodeSLE.ParentFx = oDCFxHelp;
        oDCRatioCodeSLE.ParentMs = "Enter [N]ew, [R]evised or [S]ame as Previously Reported.  NOTE: Unless you report joint federal/non-federal activity on FEC Form 3X, This doesn't apply to you.";

        oDCPacNameSLE.ParentFx = oDCFxHelp;
        oDCPacNameSLE.ParentMs = oDCPacNameSLE.ToolTipText + (__Usual)"  Hit <F3> to search.";

        return __Usual._NIL;
    }

    /// <summary>
    /// The PrintDisplay method.
    /// </summary>
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        string cCallPRG = "";
        if (lStartPrn)
        {
            return false;
        }
        else
        {
            nReportNo = 154;        //script for contributions
            cCallPRG = "ContDesc";
            lStartPrn = true;
            oDCPrintBar.Show();
            oCCPBDisplay.Disable();
            nPrintOrientation = 2;
            oPrintWindow = new SimpleCodePrintBase(this, "Receipt Code List", sOutDevice, nReportNo, nPrintOrientation);
            if ((bool)Send(oPrintWindow, "IsValid"))
            {
                Send(oPrintWindow, "InitValues", oIvServer, oIvGroups, cCallPRG, "Contribution", "C", sCaseLine, oDCFxHelp, oDCPrintBar);
                Send(oPrintWindow, "StartPrinting", true);
                Send(oPrintWindow, "Destroy");
            }
            else
            {
                XNotValidPrinterObject((string)this.Caption);
            }
            lStartPrn = false;
            CloseWindow();
            return true;
        }
    }

    /// <summary>
    /// The RenewWindow method.
    /// </summary>
    public override __Usual RenewWindow(params __Usual[] args)
    {
        this.Caption = cRCaption;
        lCanSave = false;
        oCCPBSaveNew.Caption = "Add New";
        oCCPBSaveNew.Enable();
        oCCPBEdit.Disable();
        oDCItemCSLE.Buffer = Space(0);
        oDCCodeSLE.Buffer = Space(0);
        oDCDescSLE.Buffer = Space(0);
        oDCCatSLE.Buffer = Space(0);
        oDCEvDateSLE.Buffer = CToD(Space(10));
        oDCRevSLE.Buffer = Space(0);

        oDCFedShareSLE.Buffer = 0;
        oDCActivitySLE.Buffer = Space(0);
        oDCRatioCodeSLE.Buffer = Space(0);
        oDCJointCBX.Checked = false;
        oDCPacNameSLE.Buffer = Space(0);

        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        oDCItemCSLE.SetFocus();
        cRCode = Space(10);
        return __Usual._NIL;
    }

    /// <summary>
    /// The SaveEdits method.
    /// </summary>
    public override __Usual SaveEdits(params __Usual[] args)
    {
        uint nRecNo;
        byte nRecAct;
        string cJointFlag = "";

        if (!(bool)XValidFields())
        {
            return false;
        }

        CannotCloseWindow();

        // code might have been edited
        nRecNo = (uint)ComSeekAppend("C",
            PadR(oDCCodeSLE.Buffer, 10, " "),
            PadR(oDCDescSLE.Buffer, 60, " "),
            "Contribution");
        if (nRecNo == 0)
        {
            CanCloseWindow();
            return false;
        }

        if (Empty(oDCPacNameSLE.Buffer))
        {
            oDCJointCBX.Checked = false;
        }
        cJointFlag = __Usual.__InexactEquals(oDCJointCBX.Checked, true) ? "X" : Space(1);

        oIvServer.FIELDPUT(SymbolTable._fdesc, oDCDescSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fcat, oDCCatSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fdate, oDCEvDateSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._facct, oDCRevSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fatype, "R");
        oIvServer.FIELDPUT(SymbolTable._fextra, cJointFlag);

        nRecAct = (byte)oDCActivitySLE.ArrayIdx;
        if (nRecAct == 0)
        {
            oIvServer.FIELDPUT(SymbolTable._fstype, Space(0));
        }
        else
        {
            oIvServer.FIELDPUT(SymbolTable._fstype, ((__Array)oDCActivitySLE.RefArray)[nRecAct - 1, 0]);
        }

        if (__Usual.__InexactEquals(oDCJointCBX.Checked, true))
        {
            oIvServer.FIELDPUT(SymbolTable._fprog, Str2((__Float)oDCPacNameSLE.ClientNo, 7));
        }
        else
        {
            oIvServer.FIELDPUT(SymbolTable._fprog, Space(0));
        }

        oIvServer.FIELDPUT(SymbolTable._fshare, oDCFedShareSLE.Buffer);
        oIvServer.FIELDPUT(SymbolTable._fratiocd, SubStr3((string)oDCRatioCodeSLE.Buffer, 1, 1));

        // write changes
        oIvServer.XReplDT();
        oIvServer.RecUnLockCommit(nRecNo);

        // groups
        if (lGroupsChanged)
        {
            for (uint i = 1; i <= ALen(aGroups); i++)
            {
                int nGroupRec = (int)aGroups[(int)i - 1, 3];  // record number to be changed
                if (__Usual.__InexactEquals(aGroups[(int)i - 1, 2], "X") || nGroupRec == 0 || __Usual.__InexactEquals(aGroups[(int)i - 1, 4], "*"))
                {
                    if (nGroupRec == 0)
                    {
                        oIvGroups.LockAppend();
                        oIvGroups.XReplQ();
                    }
                    else
                    {
                        oIvGroups.GoTo(nGroupRec);
                        oIvGroups.RecLock();
                    }

                    if (__Usual.__InexactEquals(aGroups[(int)i - 1, 4], "*"))    // this group is flagged to be deleted.
                    {
                        oIvGroups.Delete();
                    }
                    else    // this is just an addition or a change
                    {
                        oIvGroups.FIELDPUT(SymbolTable._fgroup, aGroups[(int)i - 1, 0]);
                        oIvGroups.FIELDPUT(SymbolTable._ftype, cCodesTip);
                        oIvGroups.FIELDPUT(SymbolTable._fcode, cRCode);
                    }
                    oIvGroups.XReplDT();
                    oIvGroups.RecUnLock();
                }
            }
        }

        CanCloseWindow();
        return true;
    }

    /// <summary>
    /// The XPreShow method.
    /// </summary>
    public override __Usual XPreShow(params __Usual[] args)
    {
        if (!XPassWord(this, 22))
        {
            return false;
        }

        lCanSave = false;
        cRCode = Space(10);
        oDCItemDSLE.Show();
        oDCItemCSLE.Show();
        oDCCodeSLE.Hide();
        oDCDescSLE.Hide();
        EnableDisableControls(0);
        oCCPBEdit.Disable();

        // set pac/candidate search tip
        oDCPacNameSLE.HintText = "2";

        // force this order
        oDCPacNameSLE.CdxOrder = "ORGNAME";

        oIvServer = new XUseFile("COM", "COM", true, false, 7);
        oIvServer.SetOrder("ContCode");
        oIvGroups = new XUseFile("GROUPS", "GROUPS", true, false, 7);
        oIvGroups.SetOrder("CODE");
        oDCItemCSLE.SetFocus();
        return true;
    }

    /// <summary>
    /// The XValidFields method.
    /// </summary>
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        if (Empty(oDCCodeSLE.Buffer))  // You are editing here
        {
            if (Empty(oDCItemCSLE.Buffer))
            {
                MsgBox("You must enter a code.", "Missing Code");
                oDCCodeSLE.SetFocus();
                return false;
            }
        }
        if (Empty(oDCDescSLE.Buffer))  // editing here, too.
        {
            if (Empty(oDCItemDSLE.Buffer))
            {
                MsgBox("You must enter a description.", "Missing Description");
                oDCDescSLE.SetFocus();
                return false;
            }
        }

        return true;
    }
}
